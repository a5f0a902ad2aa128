/*
 * Fills one backpack slot with the sprite looked up by item ID and the item's count.
 */
using UnityEngine.UI;
using UnityEngine;

public class BackpackItem : MonoBehaviour
{
    public Text m_Num;
    public Image m_ItemImage;

    public void ItemInite(int itemID, int itemNum, string itemIconName = "")
    {
        m_ItemImage.sprite = ResourceLoadHelper.LoadResUiSpriteByRow(itemID);

        m_Num.text = itemNum + "";
    }
}
