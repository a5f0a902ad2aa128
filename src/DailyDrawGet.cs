/*
 * Applies a daily-draw reward and shows it. OnInit takes the TurntableGetPanel from this object,
 * activates the object, then calls ShowReward. ShowReward looks up the reward record, grants it by
 * its type code, then fills the panel's text and image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DailyDrawGet : MonoBehaviour
{
	private TurntableGetPanel panel;

	/// <summary>
	/// Depends on panel having been assigned by OnInit first.
	/// </summary>
	void ShowReward (int rewardId)
	{
		var skinData = Singleton<RecordTable3>.Instance.FJFKNMOEOHK(rewardId);
		switch (skinData.GDFMGPJNFFK)
		{
			case 1:
			ManagerLocator.DataStore.GetModule<PlayerController>().AddGoldAchieveSecond(skinData.JABBLKILKJN);
			break;
			case 2:
			ManagerLocator.DataStore.GetModule<PlayerController>().AddEnergyCapped(skinData.JABBLKILKJN);
			break;
			case 3:
			ManagerLocator.DataStore.GetModule<FriendsSystem>().AddNewFriend(skinData.JABBLKILKJN);
			ManagerLocator.DataStore.GetModule<AbilityTimeModule>().RebuildAbilityTimesByTeam();
			break;
			// Other type codes grant nothing, but the text and sprite are still shown.
			default:
			break;
		}
		panel.m_ItemText.text = LocalizedTextLookup.CLOHNOAGKEC(skinData.BIOHIFOOHKI);
		panel.m_ItemImage.sprite = ResourceLoadHelper.LoadResUiSprite(skinData.OJKDLIIDFBC);

	}
	public  void  OnInit (int rewardId){
 panel = gameObject.GetComponent<TurntableGetPanel>();
		//初始化
		gameObject.SetActive(true);
		ShowReward(rewardId);
	}
	public DailyDrawGet(){
	}

}
