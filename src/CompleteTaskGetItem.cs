/*
 * Shows a task reward's icon with its count, then credits the reward to either battle gold or item
 * stock.
 */
using UnityEngine;

public class CompleteTaskGetItem : MonoBehaviour
{
	public PropsIcon m_ItemIcon;
	public void TaskGetItemInit(int itemId, int count)
	{
		m_ItemIcon.SetItemInfo(itemId, count.ToString());
		// Id 4400001 is added through AddBattleGold, and the early return keeps it out of item
		// stock.
		if (itemId == 4400001)
		{
			MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().AddBattleGold(count);
			return;
		}
		MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<ItemStockController>().AddItemCount(itemId, count);
	}
}
