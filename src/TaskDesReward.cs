/*
 * Shows one task reward by passing its item id and its count, as text, to an icon component.
 */
using UnityEngine;

public class TaskDesReward : MonoBehaviour 
{
    public PropsIcon m_IconObj;
	public void  RewardItemInit (int itemId, int  count )
	{
		m_IconObj.SetItemInfo (itemId, count .ToString ());
	}
}
