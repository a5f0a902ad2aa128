/*
 * Groups an Image and a Text so other scripts can reach both together.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageAndText : MonoBehaviour
{
    public Image m_Image;

    public Text m_Text;
}
