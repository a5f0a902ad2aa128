/*
 * Reads a number typed into a field and, if it parses as a float, broadcasts it as a test event,
 * then hides the panel.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using MineNix;
public class AcceleraSetBackNum : MonoBehaviour
{
    public InputField m_Field;
    public Button m_OKBtn;

    void OnConfirmClicked()
    {
        float result = 0;
        // Text that does not parse sends nothing and leaves the panel open.
        if (float.TryParse(m_Field.text, out result))
        {
            MessageManager.Instance().SendMessage(GameEventId.Test_SetBackNum, result);
            this.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        // Paired with OnEnable, so each enable cycle leaves exactly one listener.
        this.m_OKBtn.onClick.RemoveListener(new UnityAction(this.OnConfirmClicked));
    }

    private void OnEnable()
    {
        this.m_OKBtn.onClick.AddListener(new UnityAction(this.OnConfirmClicked));
    }
}
