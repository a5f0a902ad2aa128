/*
 * Fills a bulletin entry's title and description labels with the strings passed to InfoInit.
 */
using UnityEngine;
using UnityEngine.UI;

public class BulletinOneObj : MonoBehaviour {
    public Text m_TitleText;
    public Text m_DesText;
    public GameObject m_ContentObj;

    public void InfoInit(string title, string des) {
        m_TitleText.text = title;
        // Non-breaking spaces keep Text from wrapping lines at spaces; a null des throws here.
        m_DesText.text = des.Replace(" ", "\u00A0");
    }
}
