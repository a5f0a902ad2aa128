/*
 * Holds one instance of each registered module type, keyed by its exact type. Init builds them and
 * hands each the manager instance, GetModule looks them up, and RemoveData calls Run on every
 * stored module.
 */
using System;
using System.Collections.Generic;

namespace MineNix
{
public class DataManager : ManagerBase<DataManager>
{
    private void RegisterModules()
    {
        AddModule<ResourceCache>();
        AddModule<PlayerController>();
        AddModule<UserDataController>();
        AddModule<SceneMessageHandler>();
        AddModule<BattleUnit>();
        AddModule<ChapterProgressManager>();
        AddModule<FriendsSystem>();
        AddModule<BuildModule>();
        AddModule<ItemStockController>();
        AddModule<TaskScheduler>();
        AddModule<AchievementManager>();
        AddModule<GameSettingsController>();
        AddModule<NoviceGuideController>();
        AddModule<UnitStatsProvider>();
        AddModule<SystemAbilityManager>();
        AddModule<AbilityTimeModule>();
        AddModule<PlayerRecordService>();
    }

    public void AddModule<T>() where T : ModuleBase, new()
    {
        var module = new T();
        // Dictionary.Add throws on a type already present, so registering a type twice, or calling
        // Init a second time, fails with an ArgumentException.
        modules.Add(typeof(T), module);
    }

    Dictionary<Type, ModuleBase> modules = new Dictionary<Type, ModuleBase>();

    public T GetModule<T>() where T : ModuleBase
    {
        // Lookup is by exact type, so asking for a base class of a registered module, or for an
        // unregistered type, yields null.
        modules.TryGetValue(typeof(T), out ModuleBase module);
        return module as T;
    }

    public void RemoveData()
    {
        foreach (var item in modules.Values)
        {
            item.Run();
        }
    }

    public void Init()
    {
        RegisterModules();
        foreach (var item in modules.Values)
        {
            item.Attach(Instance());
        }
    }
}
}
