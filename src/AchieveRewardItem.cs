/*
 * Fills one achievement reward row from the config entry for a reward id: the item icon, its
 * localized description, and a claim button whose state comes from btnType. Tapping the icon opens
 * an item tip panel. Claiming opens the get panel, greys the row and marks the reward done. OnInit
 * must run first, because the click handlers use the id and index it stores.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using MineNix;
using Sirenix.OdinInspector;

public class AchieveRewardItem : MonoBehaviour
{
	public GameObject m_GetPanel;
	public Material m_GreyM;
	public Text m_Text;
	public Button m_Btn;
	public Text m_BtnText;
	
	public BackpackItem m_ItemObj;
	
	
	
	
    int m_RewardId = 0;
    int m_index;

    void OnGetReward()
    {
        // The get panel is set up with this id first. The row is then greyed, and the manager's
        // status is updated after that.
        m_GetPanel.GetComponent<AchieveRewardGet>().OnInit(m_RewardId);
        SetFinish();

        ManagerLocator.DataStore.GetModule<AchievementManager>().SetStatusDone(m_RewardId);
        ManagerLocator.DataStore.GetModule<ResourceCache>().NotifySlgRed();
    }

    void OnShowTip(int itemId)
    {
        ItemRecord record = Singleton<GameConfigTable3>.Instance.GetRecordByKey(itemId);
        IconArgs args = new IconArgs();
        args.Level = record.Name;
        args.Count = record.Describe;
        UIManager.Instance().ShowUI(PanelType.ItemInfoTipPanel, args);
	}

    public void OnInit(int rewardId, int btnType, int idx)
	{
		m_RewardId = rewardId;
        m_index = idx;
		ItemGrant once = Singleton<ConfigTable4>.Instance.GetAchievementEntry(m_RewardId);

        m_ItemObj.GetComponent<Button>().onClick.AddListener(() => OnShowTip(once.ItemId));
        m_ItemObj.ItemInite(once.ItemId, once.ItemNum, "");
        m_Text.text = LocalizedTextLookup.GetText(once.Description);

		// 1 makes the button claimable, 2 greys it with a not-yet-claimable label, and 3 greys it
		// as finished. Any other value leaves the button as it is.
		switch (btnType)
		{
		case 1:
			m_Btn.onClick.AddListener (OnGetReward);
			break;
		case 2:
			SetCantGet();
			break;
		case 3:
			SetFinish();
			break;
		}
	}
	
	private void SetCantGet(){
		m_Btn.interactable = false;
		m_Btn.GetComponent<Image> ().material = m_GreyM;
		m_BtnText.text = LocalizedTextLookup.GetText(15959);
	}
    void SetFinish(){
		m_Btn.interactable = false;
        m_Btn.GetComponent<Image>().material = m_GreyM;
		m_BtnText.text = LocalizedTextLookup.GetText(15961);
        // Moves the row to the sibling position passed as idx to OnInit.
        base.transform.SetSiblingIndex(m_index);
    }

    void OnDestroy()
    {
        // Clears every listener on both buttons, including the ones OnInit added.
        m_Btn.onClick.RemoveAllListeners();
        m_ItemObj.GetComponent<Button>().onClick.RemoveAllListeners();
    }
}
