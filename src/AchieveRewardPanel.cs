/*
 * Builds one reward row for each entry in Singleton<ConfigTable4>'s entry group, grouped by the
 * state the achievement manager reports. EnterUI fetches that manager before CreateInfo, because
 * GetRewardState needs it. LeaveUI removes the close listener that EnterUI adds. Rows are created
 * met-but-unclaimed first, then unmet, then claimed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class AchieveRewardPanel : UIPanelBase
{
	public Transform m_Content;

	public GameObject m_RewardItem;

	public Button m_QuteBtn;

	private List<int> RewardIds;

	private List<int> canRewardIds;

	private List<int> hasRewardIds;

	private AchievementManager m_achieveMgr;

	private int totalItemCount;

	public override void EnterUI(object args = null)
	{
		base.EnterUI(args);
		m_achieveMgr = ManagerLocator.DataStore.GetModule<AchievementManager>();
		m_QuteBtn.onClick.AddListener(OnCloseBtnClick);
		CreateInfo();
	}

	public override void LeaveUI()
	{
		base.LeaveUI();
		m_QuteBtn.onClick.RemoveListener(OnCloseBtnClick);
	}

	private void OnCloseBtnClick()
	{
		CloseUI();
	}

	private void CreateInfo()
	{
		RewardIds = new List<int>();
		canRewardIds = new List<int>();
		hasRewardIds = new List<int>();
		Dictionary<int, ItemGrant> dictionary = Singleton<ConfigTable4>.Instance.GetEntryGroup();
		// This counts every entry whatever its state, and every row receives the same total.
		totalItemCount = dictionary.Count;
		foreach (KeyValuePair<int, ItemGrant> item in dictionary)
		{
			switch (GetRewardState(item.Key))
			{
			case 1:
				RewardIds.Add(item.Key);
				break;
			case 2:
				canRewardIds.Add(item.Key);
				break;
			case 3:
				hasRewardIds.Add(item.Key);
				break;
			}
		}
		CreateItems(RewardIds, 1);
		CreateItems(canRewardIds, 2);
		CreateItems(hasRewardIds, 3);
	}

	private int GetRewardState(int id)
	{
		// Claimed takes priority, so an entry that is both claimed and met gets 3.
		if (m_achieveMgr.IsClaimed(id))
		{
			return 3;
		}
		if (m_achieveMgr.IsRequirementMet(id))
		{
			return 1;
		}
		// The state is 2 when the entry is neither claimed nor met, so canRewardIds holds only
		// unmet entries.
		return 2;
	}

	private void CreateItems(List<int> ids, int state)
	{
		foreach (int item in ids)
		{
			CreateItem(item, state);
		}
	}

	private void CreateItem(int id, int state)
	{
		// Each row is a fresh copy of the m_RewardItem template, appended under m_Content in
		// creation order.
		GameObject gameObject = Object.Instantiate(m_RewardItem, m_Content);
		gameObject.GetComponent<AchieveRewardItem>().OnInit(id, state, totalItemCount);
		gameObject.SetActive(value: true);
	}
}
