/*
 * Shows a radio-style text panel. Each public info method turns a building id into the localized
 * description of that building's current-level ability, appends it to a caller-supplied prefix,
 * and hands the combined text to a private helper. Every helper makes this GameObject active if it
 * is not already, then queues the text on m_RaidoText through AddStringInfo, so all info paths end
 * in the same display. The other public Show and Hide methods only switch the GameObject on or off
 * and add no text. The only state kept here is the m_RaidoText reference, and it must be assigned
 * before any text path runs or the AddStringInfo call fails.
 */
using UnityEngine;

public class RadioUI : MonoBehaviour
{
    /// <summary>
    /// Receives every string this panel shows; none of the helpers below touches the text in any
    /// other way.
    /// </summary>
    public RadioTextMove m_RaidoText;

    /// <summary>
    /// Runs the lookup chain shared by all the jid-based methods below: building object, then store
    /// config, then ability, then localized description. The methods differ only in how they reach
    /// BuildModule, in whether they call FindBuildObj or TryGetBuildObj, and in which helper gets
    /// the result.
    /// </summary>
    public void ShowLevelDescription(int jid, string str)
    {
        // If this lookup yields null for the given jid, reading build.lv on the next line throws a
        // NullReferenceException, so the method stops before anything is shown.
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().FindBuildObj(jid);
        // The building's level is used directly as the index into the store's AbilityList. For
        // example, lv 0 picks the first entry and lv 2 picks the third. A level outside the list's
        // range throws rather than falling back to another entry.
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        // Description is a lookup key, not display text; GetText turns it into the string that is
        // shown.
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        // The prefix comes first and the description is joined with no separator, so the caller
        // must include any spacing or line break at the end of str.
        ShowStringInfo(str + des2);
    }

    /// <summary>
    /// Like every private Show*String helper in this class, this one makes the panel active and
    /// then passes the text to m_RaidoText unchanged.
    /// </summary>
    void ShowHelpString(string str)
    {
        // Checks only this object's own active flag. If a parent is inactive, the panel stays
        // hidden even after this activation.
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    public void ShowBuildingTip(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().FindBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowTipString(str + des2);
    }

    void ShowStringInfoUntilClick(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    /// <summary>
    /// Activates the panel unconditionally and queues no text; calling it while the panel is
    /// already active has no further effect.
    /// </summary>
    public void ShowRadioPanel()
    {
        gameObject.SetActive(true);
    }

    void ShowDefenseString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    void ShowStringInfo(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    public void ShowRadioBanner()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Reaches BuildModule through GetDataManager() and uses TryGetBuildObj, but otherwise follows
    /// the same steps as ShowLevelDescription and shows the result through ShowStringInfo.
    /// </summary>
    public void ShowUpgradeDescription(int jid, string str)
    {
        BuildObj build = ManagerLocator.GetDataManager().GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowStringInfo(str + des2);
    }

    /// <summary>
    /// Cost and research text share ShowCostString, so both go to the same AddStringInfo
    /// display.
    /// </summary>
    public void ShowBuildingCost(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowCostString(str + des2);
    }

    public void ShowProductionInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.GetDataManager().GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowProductionString(str + des2);
    }

    public void ShowStorageInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.GetDataManager().GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowStorageString(str + des2);
    }

    public void ShowRadioMenu()
    {
        gameObject.SetActive(true);
    }

    public void ShowRadioHint()
    {
        gameObject.SetActive(true);
    }

    void ShowCostString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    /// <summary>
    /// Deactivates the whole GameObject. Whatever is already queued on m_RaidoText is neither
    /// cleared nor added to here.
    /// </summary>
    public void HideRadioPanel()
    {
        gameObject.SetActive(false);
    }

    void ShowTipString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    public void ShowRadioOverlay()
    {
        gameObject.SetActive(true);
    }

    void ShowStringInfo2(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    /// <summary>
    /// Same lookup chain as ShowLevelDescription, here through GetDataManager() and FindBuildObj,
    /// with the result sent to ShowDefenseString.
    /// </summary>
    public void ShowDefenseInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.GetDataManager().GetModule<BuildModule>().FindBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowDefenseString(str + des2);
    }

    void ShowHeroString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    public void HideRadioBanner()
    {
        gameObject.SetActive(false);
    }

    void ShowStringInfoSimple(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    public void ShowResearchInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowCostString(str + des2);
    }

    public void ShowWorkerInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.GetDataManager().GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowWorkerString(str + des2);
    }

    public void ShowRadioDock()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns nothing despite its name. It displays the level description exactly as
    /// ShowLevelDescription does.
    /// </summary>
    public void GetStoreLvDes(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().FindBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowStringInfo(str + des2);
    }

    /// <summary>
    /// Hides the panel in the same way as HideRadioPanel.
    /// </summary>
    public void MoveEnd()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Activates the panel before handing over the text, so the text is added while the panel is
    /// showing.
    /// </summary>
    void ShowTradeString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    /// <summary>
    /// Nothing here waits for a click; the text is queued immediately, as in the other helpers.
    /// </summary>
    void StringInfoUntilClick(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    void ShowWorkerString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    /// <summary>
    /// Trade text is read through GetText, the same lookup used for building costs.
    /// </summary>
    public void ShowTradeInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().FindBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowTradeString(str + des2);
    }

    public void ShowRadioTray()
    {
        gameObject.SetActive(true);
    }

    void ShowMilitaryString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    public void ShowRadioBadge()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Same lookup chain through GetDataManager() and TryGetBuildObj, with the result sent to
    /// ShowHeroString.
    /// </summary>
    public void ShowHeroInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.GetDataManager().GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowHeroString(str + des2);
    }

    void ShowStorageString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    /// <summary>
    /// Despite its name, it performs no unlock or button handling and behaves like the other
    /// helpers.
    /// </summary>
    void StringInfoUntilForBtnUnlock(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }

        m_RaidoText.AddStringInfo(str);
    }

    void ShowProductionString(string str)
    {
        if (gameObject.activeSelf != true)
        {
            gameObject.SetActive(true);
        }
        m_RaidoText.AddStringInfo(str);
    }

    public void ShowRadioFooter()
    {
        gameObject.SetActive(true);
    }

    public void ShowRadioHeader()
    {
        gameObject.SetActive(true);
    }

    public void HideRadioMenu()
    {
        gameObject.SetActive(false);
    }

    public void HideRadioHint()
    {
        gameObject.SetActive(false);
    }

    public void HideRadioDock()
    {
        gameObject.SetActive(false);
    }

    public void ShowRadioCard()
    {
        gameObject.SetActive(true);
    }

    public void HideRadioTray()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Same lookup chain through DataStore and FindBuildObj, with the result sent to
    /// ShowMilitaryString.
    /// </summary>
    public void ShowMilitaryInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().FindBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowMilitaryString(str + des2);
    }

    public void ShowRadioSidebar()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Same lookup chain through DataStore and TryGetBuildObj, with the result sent to
    /// ShowHelpString. A null result from TryGetBuildObj fails at build.lv in the same way as in
    /// the other info methods.
    /// </summary>
    public void ShowHelpInfo(int jid, string str)
    {
        BuildObj build = ManagerLocator.DataStore.GetModule<BuildModule>().TryGetBuildObj(jid);
        int levelid = Singleton<GameConfigTable2>.Instance.FindStoreById(jid).AbilityList[build.lv];
        string des2 = LocalizedTextLookup.GetText(Singleton<AbilityTable3>.Instance.FindBuildingAbility(levelid).Description);
        ShowHelpString(str + des2);
    }
}
