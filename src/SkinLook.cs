/*
 * Shows a panel describing one role skin and lets the player switch to it. SkinLookInit must run
 * before any click, because it fetches the FriendsSystem module, stores the role ID, fills the
 * text and image, and hides the change button when that skin is already current. The change button
 * applies the skin, shows a tip, refreshes the ChangeSkinPanel marks and re-runs SkinLookInit; the
 * back button only hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class SkinLook : MonoBehaviour
{

    public Button m_ChangeBtn;

    public Text m_SkinDes;
    public Image m_SkinImage;
    public Button m_BackBtn;
    public Text m_RoleName;
    public GameObject m_ChangeSkinPanel;

    FriendsSystem m_dataRoleSkin;

    /// <summary>
    /// Role ID last passed to SkinLookInit; 0 until then.
    /// </summary>
    int m_id = 0;

    private void Start()
    {
        m_ChangeBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(OnChangeClick));
        m_BackBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(OnBackClick));
    }
    private void OnDestroy()
    {
        m_ChangeBtn.onClick.RemoveListener(new UnityEngine.Events.UnityAction(OnChangeClick));
        m_BackBtn.onClick.RemoveListener(new UnityEngine.Events.UnityAction(OnBackClick));
    }
    private void OnChangeClick()
    {
        if (m_dataRoleSkin.CurrentSkinId != m_id)
        {
            m_dataRoleSkin.ChangeSkin(m_id);
            string str = LocalizedTextLookup.GetText(15024);
            UIManager.Instance().ShowTip(str);
            m_ChangeSkinPanel.GetComponent< ChangeSkinPanel >().UpdateMark();
        }
        // Re-initialising with the same ID redraws the panel and re-checks whether the change
        // button should show.
        SkinLookInit(m_id);
    }
    private void OnBackClick()
    {
        gameObject.SetActive(false);
    }
    public void SkinLookInit(int RoleID)
    {
        m_dataRoleSkin = DataManager.Instance().GetModule< FriendsSystem >();
        gameObject.SetActive(true);
        m_id = RoleID;
        if (m_dataRoleSkin.CurrentSkinId == m_id)
        {
            m_ChangeBtn.gameObject.SetActive(false);
        }
        else
        {
            m_ChangeBtn.gameObject.SetActive(true);
        }
        FriendInfo skin = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(RoleID);
        m_SkinDes.text = LocalizedTextLookup.GetText( skin.FriendDescribe);
        m_SkinImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(RoleID);
        m_RoleName.text =  LocalizedTextLookup.GetText( skin.Name);
    }
}
