/*
 * Binds an object to the shared AchievementManager module and one GameConfigTable entry, then
 * offers protected helpers that forward counter changes to that module. An AttachSlotNN call must
 * come first: it fetches the module through ManagerLocator, stores the given id in EntityId, and
 * passes that field to a table lookup whose result goes into Entity. The slots differ only in the
 * locator path (DataStore property or GetDataManager()) and the lookup method used. The helpers
 * read only Module; their id and amount or value arguments pass straight through and are
 * independent of EntityId.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModuleBoundBase
{
    /// <summary>
    /// Id given to the most recent AttachSlotNN call, 0 until one runs; the helpers ignore it and
    /// take their own id argument.
    /// </summary>
    protected int EntityId;

    /// <summary>
    /// Whatever the attach's table lookup returned for EntityId, stored as is; protected, so
    /// subclasses can read it.
    /// </summary>
    protected TriggerEntry Entity;

    /// <summary>
    /// Module every helper forwards to; it holds its default until an attach sets it, so no helper
    /// should run before an attach.
    /// </summary>
    protected AchievementManager Module;

    /// <summary>
    /// Passes amount, default 1, to AddProgress; AdvanceStep(7) sends AddProgress(7, 1).
    /// AdvanceStep2 to AdvanceStep7 make the same call.
    /// </summary>
    protected void AdvanceStep(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    /// <summary>
    /// EntityId is assigned before the lookup because the lookup reads the field, not the
    /// parameter; reversing the two lines would look up the previous id. Calling any attach again
    /// overwrites all three fields.
    /// </summary>
    public virtual void AttachSlot01(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByDot(EntityId);
    }

    /// <summary>
    /// Passes value to SetAchieveNum rather than adding to the count as RewindStep does;
    /// ExchangeItems2 to ExchangeItems7 make the same call.
    /// </summary>
    protected void ExchangeItems(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

    /// <summary>
    /// Passes amount to AddAchieveNum unchanged; a negative amount is not clamped or rejected here.
    /// </summary>
    protected void RewindStep(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    /// <summary>
    /// Same three steps as AttachSlot01, but reaches the module through GetDataManager() and looks
    /// up with FindEntryByName.
    /// </summary>
    public virtual void AttachSlot02(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByName(EntityId);
    }

    protected void RewindStep2(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    /// <summary>
    /// Calls IncreaseProgress, a different module method from the AddProgress used by the
    /// AdvanceStep helpers, so swapping one for the other changes which module code runs.
    /// </summary>
    protected void PauseStep(int id, int amount = 1)
    {
        Module.IncreaseProgress(id, amount);
    }

    protected void AdvanceStep2(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    /// <summary>
    /// FindEntryByContinuedTime lookup; AttachSlot06 repeats it via GetDataManager(), AttachSlot16
    /// via DataStore.
    /// </summary>
    public virtual void AttachSlot03(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByContinuedTime(EntityId);
    }

    /// <summary>
    /// FindStatEntry lookup; AttachSlot13 and AttachSlot14 share this DataStore path, AttachSlot10
    /// uses GetDataManager().
    /// </summary>
    public virtual void AttachSlot04(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindStatEntry(EntityId);
    }

    public virtual void AttachSlot05(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryWhenRight(EntityId);
    }

    protected void AdvanceStep3(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    public virtual void AttachSlot06(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByContinuedTime(EntityId);
    }

    /// <summary>
    /// Passes value to SetAmount; SeekStep is the one helper that adds to the amount through
    /// AddAmount instead.
    /// </summary>
    protected void MergeItems(int id, int value)
    {
        Module.SetAmount(id, value);
    }

    protected void ExchangeItems2(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

    public virtual void AttachSlot07(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByShowType(EntityId);
    }

    protected void RewindStep3(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    /// <summary>
    /// FindEntryByFilesCount lookup; AttachSlot15 is identical.
    /// </summary>
    public virtual void AttachSlot08(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByFilesCount(EntityId);
    }
    /// <summary>
    /// Leaves every field at its default, so an AttachSlotNN call is required before any helper.
    /// </summary>
    public ModuleBoundBase()
    {

    }

    protected void ExchangeItems3(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

    protected void RewindStep4(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    /// <summary>
    /// Calls SetAchieveNumAndSave rather than SetAchieveNum; ResetItems2 to ResetItems4 make the
    /// same call.
    /// </summary>
    protected void ResetItems(int id, int value)
    {
        Module.SetAchieveNumAndSave(id, value);
    }

    public virtual void AttachSlot09(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByName(EntityId);
    }

    /// <summary>
    /// Calls AddAmountAndSave, unlike SeekStep's AddAmount; ResumeStep2 and ResumeStep3 make the
    /// same call.
    /// </summary>
    protected void ResumeStep(int id, int amount = 1)
    {
        Module.AddAmountAndSave(id, amount);
    }

    public virtual void AttachSlot10(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindStatEntry(EntityId);
    }

    /// <summary>
    /// FindAdEntry lookup; AttachSlot12 is identical.
    /// </summary>
    public virtual void AttachSlot11(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindAdEntry(EntityId);
    }

    protected void ExchangeItems4(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

    protected void MergeItems2(int id, int value)
    {
        Module.SetAmount(id, value);
    }

    protected void ExchangeItems5(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

    protected void AdvanceStep4(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    public virtual void AttachSlot12(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindAdEntry(EntityId);
    }

    protected void ResumeStep2(int id, int amount = 1)
    {
        Module.AddAmountAndSave(id, amount);
    }

    public virtual void AttachSlot13(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindStatEntry(EntityId);
    }

    /// <summary>
    /// Passes value to SetProgress rather than AddProgress; TransferItems2 to TransferItems4 make
    /// the same call.
    /// </summary>
    protected void TransferItems(int id, int value)
    {
        Module.SetProgress(id, value);
    }

    protected void TransferItems2(int id, int value)
    {
        Module.SetProgress(id, value);
    }

    protected void PauseStep2(int id, int amount = 1)
    {
        Module.IncreaseProgress(id, amount);
    }

    protected void RewindStep5(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    public virtual void AttachSlot14(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindStatEntry(EntityId);
    }

    protected void ResetItems2(int id, int value)
    {
        Module.SetAchieveNumAndSave(id, value);
    }

    protected void AdvanceStep5(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    protected void MergeItems3(int id, int value)
    {
        Module.SetAmount(id, value);
    }

    protected void ResetItems3(int id, int value)
    {
        Module.SetAchieveNumAndSave(id, value);
    }

    public virtual void AttachSlot15(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByFilesCount(EntityId);
    }

    public virtual void AttachSlot16(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByContinuedTime(EntityId);
    }

    protected void ExchangeItems6(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

    protected void PauseStep3(int id, int amount = 1)
    {
        Module.IncreaseProgress(id, amount);
    }

    protected void AdvanceStep6(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    protected void RewindStep6(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    /// <summary>
    /// FindEntryByEmpty is shared by AttachSlot17, 18, 19 and 25; only this one uses the DataStore
    /// path.
    /// </summary>
    public virtual void AttachSlot17(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByEmpty(EntityId);
    }

    public virtual void AttachSlot18(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByEmpty(EntityId);
    }

    public virtual void AttachSlot19(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByEmpty(EntityId);
    }

    public virtual void AttachSlot20(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByShowType(EntityId);
    }

    /// <summary>
    /// Plain FindEntry lookup; AttachSlot26 matches this DataStore path, AttachSlot24 uses
    /// GetDataManager().
    /// </summary>
    public virtual void AttachSlot21(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntry(EntityId);
    }

    protected void ResetItems4(int id, int value)
    {
        Module.SetAchieveNumAndSave(id, value);
    }

    /// <summary>
    /// FindEntryNotBuilt lookup; AttachSlot27 repeats it through GetDataManager().
    /// </summary>
    public virtual void AttachSlot22(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryNotBuilt(EntityId);
    }

    protected void TransferItems4(int id, int value)
    {
        Module.SetProgress(id, value);
    }

    /// <summary>
    /// Same lookup and locator path as AttachSlot01.
    /// </summary>
    public virtual void AttachSlot23(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByDot(EntityId);
    }

    public virtual void AttachSlot24(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntry(EntityId);
    }

    protected void ResumeStep3(int id, int amount = 1)
    {
        Module.AddAmountAndSave(id, amount);
    }

    protected void AdvanceStep7(int id, int amount = 1)
    {
        Module.AddProgress(id, amount);
    }

    public virtual void AttachSlot25(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByEmpty(EntityId);
    }

    /// <summary>
    /// The only AddAmount caller; with the default, SeekStep(id) sends AddAmount(id, 1).
    /// </summary>
    protected void SeekStep(int id, int amount = 1)
    {
        Module.AddAmount(id, amount);
    }

    public virtual void AttachSlot26(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntry(EntityId);
    }

    public virtual void AttachSlot27(int id)
    {
        Module = ManagerLocator.GetDataManager().GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryNotBuilt(EntityId);
    }

    protected void PauseStep4(int id, int amount = 1)
    {
        Module.IncreaseProgress(id, amount);
    }

    protected void TransferItems3(int id, int value)
    {
        Module.SetProgress(id, value);
    }

    /// <summary>
    /// FindEntryByName through DataStore; AttachSlot02 and AttachSlot09 use the same lookup through
    /// GetDataManager().
    /// </summary>
    public virtual void AttachSlot28(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByName(EntityId);
    }

    /// <summary>
    /// FindEntryByShowType; AttachSlot07 matches this DataStore path, AttachSlot20 uses
    /// GetDataManager().
    /// </summary>
    public virtual void AttachSlot29(int id)
    {
        Module = ManagerLocator.DataStore.GetModule<AchievementManager>();
        EntityId = id;
        Entity = Singleton<GameConfigTable>.Instance.FindEntryByShowType(EntityId);
    }

    protected void RewindStep7(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    protected void RewindStep8(int id, int amount = 1)
    {
        Module.AddAchieveNum(id, amount);
    }

    /// <summary>
    /// Like every helper, it needs Module bound by an attach first and passes id and value through
    /// untouched.
    /// </summary>
    protected void ExchangeItems7(int id, int value)
    {
        Module.SetAchieveNum(id, value);
    }

}
