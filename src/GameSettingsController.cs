/*
 * Holds one GameSettings object taken from the player's current info, pushes its volume levels to
 * the VoiceManager, and writes it back into that info record. Every getter, setter and the
 * ActiveSettings property read or replace the same m_GameSettings field, so a change made through
 * any of them is seen by all. Save methods copy the field into PlayerController.CurrentInfo and
 * then pass the whole record to an InfoArchive write call, which differs from method to method.
 * Settings are loaded on Attach or OnDataManagerReloaded; before that, unless a setter ran, the
 * field is null and the bullet-screen methods would throw.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using System;
using System.Xml.Serialization;
using MineNix;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Sirenix;

public class GameSettingsController : ModuleBase
{
    /// <summary>
    /// After loading, this points at the object the info record held in gameSettings, so in-place
    /// edits such as isBulletScreen reach that object even before a save.
    /// </summary>
    private GameSettings m_GameSettings;

    /// <summary>
    /// 获取设置
    /// </summary>
    public GameSettings GetCurrentSettings()
    {
        return m_GameSettings;
    }

    /// <summary>
    /// 保存设置
    /// </summary>
    public void SaveSettings()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        // Assigned before the write so the archive call gets the latest settings, including a
        // replacement object set through any setter.
        info.gameSettings = ActiveSettings;
        InfoArchive.WriteAndStoreInfo(info);
    }

    /// <summary>
    /// 设置游戏设置
    /// </summary>
    public void SetCurrentSettings(GameSettings settings)
    {
        m_GameSettings = settings;
    }

    /// <summary>
    /// 获取设置
    /// </summary>
    public GameSettings GetLoadedSettings()
    {
        return m_GameSettings;
    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void SetBulletScreenAndSave(bool enabled)
    {
        // Edits the shared object in place, then writes the record through WriteAndStoreInfo; the
        // other bullet-screen methods make the same edit but save through other archive calls.
        ActiveSettings.isBulletScreen = enabled;
        SaveSettings();
    }

    /// <summary>
    /// 初始化声音与设置
    /// </summary>
    void ReloadSettingsAndVolume()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        SetCurrentSettings(info.gameSettings);
        // m_BGMNum goes to Volume and m_SoundNum goes to LongVolume.
        ManagerBase<VoiceManager>.Instance().Volume = ActiveSettings.m_BGMNum;
        ManagerBase<VoiceManager>.Instance().LongVolume = ActiveSettings.m_SoundNum;
    }

    /// <summary>
    /// 保存设置
    /// </summary>
    public void SaveCurrentSettings()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        info.gameSettings = GetCurrentSettings();
        InfoArchive.WriteProgressionErrorInfo(info);
    }

    /// <summary>
    /// 设置游戏设置
    /// </summary>
    public void SetActiveSettings(GameSettings settings)
    {
        m_GameSettings = settings;
    }

    /// <summary>
    /// 获取设置
    /// </summary>
    public GameSettings GetWorkingSettings()
    {
        return m_GameSettings;
    }

    public override void Attach(DataManager dataManager)
    {
        base.Attach(dataManager);

        // Settings are read only after base.Attach has run with the data manager.
        ApplyLoadedSettings();

    }

    /// <summary>
    /// 保存设置
    /// </summary>
    public void PersistSettings()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        info.gameSettings = ActiveSettings;
        InfoArchive.WriteDownloadedSizeInfo(info);
    }

    /// <summary>
    /// 保存设置
    /// </summary>
    public void PersistWorkingSettings()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        info.gameSettings = GetWorkingSettings();
        InfoArchive.WriteDotInfo(info);
    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void SetBulletScreenEnabled(bool enabled)
    {
        // Same edit, but the record is written with WriteProgressionErrorInfo.
        GetCurrentSettings().isBulletScreen = enabled;
        SaveCurrentSettings();
    }

    /// <summary>
    /// 游戏设置
    /// </summary>
    public GameSettings ActiveSettings
    {
        get
        {
            return m_GameSettings;
        }

        set
        {
            m_GameSettings = value;
        }
    }

    /// <summary>
    /// 设置游戏设置
    /// </summary>
    public void SetWorkingSettings(GameSettings settings)
    {
        m_GameSettings = settings;
    }

    public virtual void OnDataManagerReloaded(DataManager dataManager)
    {
        // Re-attaches with the new data manager and then reloads, so settings and volumes follow
        // the reloaded player info.
        base.Attach(dataManager);

        ReloadSettingsAndVolume();

    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void SetBulletScreenAndPersist(bool enabled)
    {
        GetCurrentSettings().isBulletScreen = enabled;
        // This variant writes through WriteDotInfo.
        PersistWorkingSettings();
    }

    /// <summary>
    /// 保存设置
    /// </summary>
    public void SaveWorkingSettings()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        info.gameSettings = GetWorkingSettings();
        InfoArchive.WriteProgressionErrorInfo(info);
    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void ToggleBulletScreen(bool enabled)
    {
        ActiveSettings.isBulletScreen = enabled;
        SaveWorkingSettings();
    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void SetWorkingBulletScreen(bool enabled)
    {
        GetWorkingSettings().isBulletScreen = enabled;
        SaveCurrentSettings();
    }

    /// <summary>
    /// 初始化声音与设置
    /// </summary>
    void ApplyLoadedSettings()
    {
        InfoObj info = this.ResolveModule<PlayerController>().CurrentInfo;
        // If the info holds no settings this stores null, and the m_BGMNum read below throws.
        ActiveSettings = info.gameSettings;

        ManagerBase<VoiceManager>.Instance().Volume = ActiveSettings.m_BGMNum;
        ManagerBase<VoiceManager>.Instance().LongVolume = ActiveSettings.m_SoundNum;
    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void SetBulletScreenAndRefresh(bool enabled)
    {
        GetCurrentSettings().isBulletScreen = enabled;
        SaveWorkingSettings();

    }

    /// <summary>
    /// 修改弹幕
    /// </summary>
    public void SetActiveBulletScreen(bool enabled)
    {
        ActiveSettings.isBulletScreen = enabled;
        SaveCurrentSettings();

    }

}
