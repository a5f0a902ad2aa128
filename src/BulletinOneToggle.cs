/*
 * Swaps the Image sprite on this GameObject to match its Toggle: the first sprite when on, the
 * second when off.
 */
using UnityEngine;
using UnityEngine.UI;

public class BulletinOneToggle : MonoBehaviour
{
    public Sprite m_BulletinSpriteOne;
    public Sprite m_BulletinSpriteTwo;

    private void OnEnable()
    {
        transform.GetComponent<Toggle>().onValueChanged.AddListener(OnToggleValueChanged);
    }

    private void OnDisable()
    {
        // Removing the listener here keeps re-enabling from adding a second copy.
        transform.GetComponent<Toggle>().onValueChanged.RemoveListener(OnToggleValueChanged);
    }

    /// <summary>
    /// Runs only on a change, so the starting sprite is whatever the Image already shows.
    /// </summary>
    private void OnToggleValueChanged(bool isOn)
    {
        if (isOn) { transform.GetComponent<Image>().sprite = m_BulletinSpriteOne; return; }
        transform.GetComponent<Image>().sprite = m_BulletinSpriteTwo;
    }
}
