/*
 * Shows an achievement reward popup: OnInit takes this object's TurntableGetPanel, activates it,
 * then sets its count text and item sprite from the achievement's grant entry.
 */
using UnityEngine;

//奖励奖杯弹窗
public class AchieveRewardGet : MonoBehaviour
{

    private TurntableGetPanel m_Panel;

    // Use this for initialization
    public void OnInit(int achieveId)
    {
        m_Panel = gameObject.GetComponent<TurntableGetPanel>();
        gameObject.SetActive(true);
        ShowAchievementItem(achieveId);
    }

    private void ShowAchievementItem(int id)
    {
        ItemGrant mConfigMaterial = Singleton<ConfigTable4>.Instance.GetAchievementEntry(id);
        // For an ItemNum of 5, the text reads X5.
        m_Panel.m_ItemText.text = "X" + mConfigMaterial.ItemNum;
        m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadResUiSpriteByRow(mConfigMaterial.ItemId);
    }
}
