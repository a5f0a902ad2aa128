/*
 * Static shortcuts to the singleton managers and to modules held by the DataManager. Managers are
 * reached through ManagerBase<T>.Instance(), and modules through the DataManager's GetModule<T>.
 * Many members make the same call: every UIManager getter does, as do both GameManager members.
 * All three AbilityTimeModule members end at GetModule<AbilityTimeModule> on the DataManager.
 */
using MineNix;

public class ManagerLocator
{
    public static AbilityTimeModule AbilityModule
    {
        get
        {
            return DataStore.GetModule<AbilityTimeModule>();
        }
    }

    public static GameManager GetGameManager()
    {
        return ManagerBase<GameManager>.Instance();
    }
    public static UIManager GetUiManagerA()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static VoiceManager VoiceManagerAccess
    {
        get
        {
            return ManagerBase<VoiceManager>.Instance();
        }
    }
    public static UIManager GetUiManagerB()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static DataManager GetDataManager()
    {
        return ManagerBase<DataManager>.Instance();
    }
    public static UIManager GetUiManagerC()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static UIManager GetUiManagerD()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static GameManager ActiveGameManager
    {
        get
        {
            return ManagerBase<GameManager>.Instance();
        }
    }
    public static UIManager ActiveUiManager
    {
        get
        {
            return ManagerBase<UIManager>.Instance();
        }
    }
    public static UIManager GetUiManagerE()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static UIManager GetUiManagerF()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static UIManager GetUiManagerG()
    {
        return ManagerBase<UIManager>.Instance();
    }
    public static AbilityTimeModule GetAbilityModule()
    {
        // Reaches the DataManager through GetDataManager instead of DataStore; both call
        // ManagerBase<DataManager>.Instance().
        return GetDataManager().GetModule<AbilityTimeModule>();
    }
    public static AbilityTimeModule GetAbilityModuleFromData()
    {
        return DataStore.GetModule<AbilityTimeModule>();
    }
    public static DataManager DataStore
    {
        get
        {
            return ManagerBase<DataManager>.Instance();
        }
    }
    public static BattleUnit CatalogAccess
    {
        get
        {
            // Uses the same DataManager module lookup, here for BattleUnit.
            return DataStore.GetModule<BattleUnit>();
        }
    }
}
