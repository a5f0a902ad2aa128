/*
 * Sends the number typed in the field as the acceleration limit when OK is clicked, then hides the
 * panel.
 */
using MineNix;
using UnityEngine;
using UnityEngine.UI;

//设置加速度
public class AcceleraSetLimitNum : MonoBehaviour
{
    public InputField m_Field;
    public Button m_OKBtn;

    void OnDisable()
    {
        m_OKBtn.onClick.RemoveListener(OnOKBtnClick);
    }

    void OnEnable()
    {
        m_OKBtn.onClick.AddListener(OnOKBtnClick);
    }

    void OnOKBtnClick()
    {
        // Text that is not a valid float is ignored and the panel stays open.
        if (float.TryParse(m_Field.text, out float num))
        {
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Test_SetAcceleraLimit, num);

            gameObject.SetActive(false);
        }
    }
}
