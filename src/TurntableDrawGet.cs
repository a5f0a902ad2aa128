/*
 * Grants a turntable prize chosen by config item id, then shows its localized description and icon
 * on the panel component of the same object; OnInit fetches that panel before ShowReward writes to
 * it.
 */
using UnityEngine;

public class TurntableDrawGet : MonoBehaviour
{
    private TurntableGetPanel panel;
    private void ShowReward(int id)
    {
        ShopItem item = Singleton<ConfigTableManager>.Instance.GetItem(id);
        // Kind selects which module receives item.GoldCost; any other Kind grants nothing, but the
        // reward is still displayed.
        switch (item.Kind)
        {
            case 1:
                ManagerLocator.DataStore.GetModule<PlayerController>().AddGoldAchieveSecond(item.GoldCost);
                break;
            case 2:
                ManagerLocator.DataStore.GetModule<PlayerController>().AddEnergyCapped(item.GoldCost);
                break;
            case 3:
                ManagerLocator.DataStore.GetModule<SystemAbilityManager>().AddBuffAbility(item.GoldCost);
                break;
            case 4:
                ManagerLocator.DataStore.GetModule<FriendsSystem>().AddNewFriend(item.GoldCost);
                // Ability times are rebuilt by team right after the friend is added.
                ManagerLocator.DataStore.GetModule<AbilityTimeModule>().RebuildAbilityTimesByTeam();
                break;
        }

        panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Description);
        panel.m_ItemImage.sprite = ResourceLoadHelper.LoadResUiSpriteByKey(item.Icon);
    }
    public void OnInit(int id)
    {
        panel = gameObject.GetComponent<TurntableGetPanel>();
        gameObject.SetActive(true);
        ShowReward(id);
    }
}
