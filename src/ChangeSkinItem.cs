/*
 * Lists one skin entry: if the skin id is a key in the FriendsSystem module's Friends collection,
 * it shows the icon and quality sprites and becomes clickable to open a description panel, while
 * OnMarkUpdate shows the marker for the current skin.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChangeSkinItem : MonoBehaviour
{
    private int m_SkinId = 0;
    public GameObject m_Mark;
    public Image m_HeadImage;
    public Image m_OrderImage;
    public GameObject m_SkinDesPanel;

    public void OnSkinInit(int skinId)
    {
        m_SkinId = skinId;
        // Only ids found in Friends get sprites, a full-opacity white tint and a click handler;
        // other ids keep the prefab's look and stay unclickable.
        if (MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>().Friends.ContainsKey(m_SkinId))
        {
            m_HeadImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(m_SkinId);
            m_OrderImage.sprite = ResourceLoadHelper.LoadQualitySprite(m_SkinId);
            m_HeadImage.color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
            gameObject.AddComponent<Button>().onClick.AddListener(ShowSkinLook);
        }
    }

    public void OnMarkUpdate()
    {
        // Run OnSkinInit first, since before that m_SkinId is still 0.
        if (MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>().CurrentSkinId == m_SkinId)
        {
            m_Mark.SetActive(true);
        }
        else
        {
            m_Mark.SetActive(false);
        }
    }

    private void ShowSkinLook()
    {
        m_SkinDesPanel.GetComponent<SkinLook>().SkinLookInit(m_SkinId);
    }
}
