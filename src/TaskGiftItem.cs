/*
 * Hands an item id and its count, as text, to its icon.
 */
using UnityEngine;

public class TaskGiftItem : MonoBehaviour
{
    public PropsIcon m_ItemIcon;

    public void GiftItemInit(int itemId, int count)
    {
        m_ItemIcon.SetItemInfo(itemId, count.ToString());
    }
}
