/*
 * Tracks how many of each item id the player owns in one Dictionary<int, int>, loaded from an
 * InfoArchive record when the module attaches or a data hook fires. Ids below 4400011 never enter
 * the map, and AddItemCount hands two of them to PlayerController instead. Check methods compare
 * the stored count (0 when absent) with a requested amount, either silently or by showing a
 * localized tip. The spend methods subtract only after such a check passes. Each spend and each
 * stored add is persisted by copying the whole map into a new SerializableDictionary on the
 * player's CurrentInfo and writing it through one of two InfoArchive calls.
 */
using System.Collections.Generic;
using LitJson;
using DictionaryContainer;
using UnityEngine;
using MineNix;
public class ItemStockController : ModuleBase
{
    /// <summary>
    /// Shared by the ItemCounts property and the GetItemMap, GetItemTable and SetItemMap accessors;
    /// the loaders replace the whole instance rather than merging into it.
    /// </summary>
    private Dictionary<int, int> itemCounts = new Dictionary<int, int>();
    /// <summary>
    /// With 3 owned and count 5, the test 3 &gt;= 5 fails, so the item's name from GameConfigTable3
    /// is formatted into the text for key 15003, shown as a tip, and false is returned; with 5
    /// owned it returns true and shows nothing.
    /// </summary>
    public bool CheckEnoughWithTip(int itemId, int count = 1)
    {
        if (GetOwnedCount(itemId) >= count)
        {
            return true;
        }
        string itemName = LocalizedTextLookup.GetText(Singleton<GameConfigTable3>.Instance.GetRecordByKey(itemId).Name);
        string message = string.Format(LocalizedTextLookup.GetText(15003), itemName);
        ManagerBase<UIManager>.Instance().ShowTip(message);
        return false;
    }
    public void AddItemCount(int itemId, int count = 1)
    {
        // Ids below 4400011 are not kept in the map: 4400001 goes to AddGoldAchieveSecond, 4400002
        // to AddEnergyCapped, and any other low id is dropped, all without saving.
        if (itemId < 4400011)
        {
            if (itemId == 4400001)
            {
                this.ResolveModule<PlayerController>().AddGoldAchieveSecond(count);
            }
            if (itemId == 4400002)
            {
                this.ResolveModule<PlayerController>().AddEnergyCapped(count);
                return;
            }
            return;
        }
        // A new id starts at count, and an existing one accumulates, e.g. 2 held plus 3 added
        // gives 5.
        if (ItemCounts.ContainsKey(itemId))
        {
            ItemCounts[itemId] += count;
        }
        else
        {
            ItemCounts.Add(itemId, count);
        }
        // Stored adds are written through SaveItemCounts, the WriteAndStoreInfo path.
        SaveItemCounts();
    }
    /// <summary>
    /// Used by OnDataSaved; the map becomes the itemDic of the record returned by LoadDescInfo.
    /// </summary>
    private void LoadItemsFromDescInfo()
    {
        InfoObj infoObj = InfoArchive.LoadDescInfo();
        SetItemMap(infoObj.itemDic);
    }
    /// <summary>
    /// Used by OnDataRestored; the map becomes the loaded record's itemDic instance, so later edits
    /// change that object too.
    /// </summary>
    private void LoadItemsFromNameEventInfo()
    {
        InfoObj infoObj = InfoArchive.LoadNameEventInfo();
        ItemCounts = infoObj.itemDic;
    }
    public Dictionary<int, int> GetItemMap()
    {
        return itemCounts;
    }
    /// <summary>
    /// Saves through SaveItemsToPlayer (WriteIsOnSetting), whereas ForceConsumeItem runs the same
    /// check but saves through SaveItemCounts.
    /// </summary>
    public void ForceRemoveItem(int itemId, int count = 1)
    {
        // IsShortageWithTip returns true when stock is short, so this branch runs only when there
        // is enough.
        if (!IsShortageWithTip(itemId, count))
        {
            GetItemMap()[itemId] -= count;
            SaveItemsToPlayer();
        }
    }
    /// <summary>
    /// Called from Attach; the loaded record's itemDic becomes the live map.
    /// </summary>
    private void LoadItems()
    {
        InfoObj infoObj = InfoArchive.LoadInfoWithWrite();
        ItemCounts = infoObj.itemDic;
    }
    public void ConsumeItem(int itemId, int count = 1)
    {
        // ShowShortageTip returns true on shortage, so the subtraction runs only when there is
        // enough stock.
        if (!ShowShortageTip(itemId, count))
        {
            ItemCounts[itemId] -= count;
            SaveItemsToPlayer();
        }
    }
    public Dictionary<int, int> GetItemTable()
    {
        return itemCounts;
    }
    public void UseItem(int itemId, int count = 1)
    {
        if (CheckEnoughWithTip(itemId, count))
        {
            ItemCounts[itemId] -= count;
            SaveItemCounts();
        }
    }
    /// <summary>
    /// Opposite sense to CheckEnoughWithTip, so true means short; it reads through GetItemCount,
    /// resolves the name with ResolveById and shows the text for key 43.
    /// </summary>
    public bool IsShortageWithTip(int itemId, int count = 1)
    {
        if (GetItemCount(itemId) >= count)
        {
            return false;
        }
        string itemName = LocalizedTextLookup.GetText(Singleton<GameConfigTable3>.Instance.ResolveById(itemId).Name);
        string message = string.Format(LocalizedTextLookup.GetText(43), itemName);
        ManagerBase<UIManager>.Instance().ShowTip(message);
        return true;
    }
    /// <summary>
    /// Same test as IsShortageWithTip but with no tip; LacksItemCount gives the same answer through
    /// GetOwnedCount.
    /// </summary>
    public bool IsShortageSilent(int itemId, int count = 1)
    {
        if (GetItemCount(itemId) >= count)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Loads the stored items right after the base attach, so the map is filled before any later
    /// check.
    /// </summary>
    public override void Attach(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadItems();
    }
    /// <summary>
    /// Copies entries one by one into a fresh SerializableDictionary, puts it on the player record,
    /// and persists it with WriteIsOnSetting; SaveItemCounts does the same but writes with
    /// WriteAndStoreInfo.
    /// </summary>
    public void SaveItemsToPlayer()
    {
        InfoObj infoObj = this.ResolveModule<PlayerController>().CurrentInfo;
        SerializableDictionary<int, int> serializableDictionary = new SerializableDictionary<int, int>();
        foreach (KeyValuePair<int, int> item in GetItemMap())
        {
            serializableDictionary.Add(item.Key, item.Value);
        }

        infoObj.itemDic = serializableDictionary;
        InfoArchive.WriteIsOnSetting(infoObj);
    }
    /// <summary>
    /// Absent ids count as 0, so with nothing recorded any request above 0 is a shortage.
    /// </summary>
    public int GetItemCount(int itemId)
    {
        if (GetItemMap().ContainsKey(itemId))
        {
            return GetItemTable()[itemId];
        }
        return 0;
    }
    public bool LacksItemCount(int itemId, int count = 1)
    {
        if (GetOwnedCount(itemId) >= count)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Replaces the map without saving; a caller that wants the change persisted must save
    /// afterwards.
    /// </summary>
    public void SetItemMap(Dictionary<int, int> value)
    {
        itemCounts = value;
    }
    /// <summary>
    /// Same as UseItem but indexes through GetItemTable; both reach itemCounts.
    /// </summary>
    public void SpendItem(int itemId, int count = 1)
    {
        if (CheckEnoughWithTip(itemId, count))
        {
            GetItemTable()[itemId] -= count;
            SaveItemCounts();
        }
    }
    public Dictionary<int, int> ItemCounts
    {
        get
        {
            return itemCounts;
        }
        set
        {
            itemCounts = value;
        }
    }
    /// <summary>
    /// Returns true when owned count is at least count; otherwise shows a tip and returns false.
    /// </summary>
    public bool ReportShortage(int itemId, int count = 1)
    {
        if (GetOwnedCount(itemId) >= count)
        {
            return true;
        }
        string itemName = LocalizedTextLookup.GetText(Singleton<GameConfigTable3>.Instance.TryGetById(itemId).Name);
        string message = string.Format(LocalizedTextLookup.GetText(-170), itemName);
        ManagerBase<UIManager>.Instance().ShowTip(message);
        return false;
    }
    /// <summary>
    /// Repeats base.Attach and then reloads from LoadNameEventInfo, replacing the current in-memory
    /// map.
    /// </summary>
    public virtual void OnDataRestored(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadItemsFromNameEventInfo();
    }
    /// <summary>
    /// Like OnDataRestored, but it reloads from LoadDescInfo.
    /// </summary>
    public virtual void OnDataSaved(DataManager dataManager)
    {
        base.Attach(dataManager);
        LoadItemsFromDescInfo();
    }
    public int GetOwnedCount(int itemId)
    {
        if (ItemCounts.ContainsKey(itemId))
        {
            return ItemCounts[itemId];
        }
        return 0;
    }
    public void SaveItemCounts()
    {
        InfoObj infoObj = this.ResolveModule<PlayerController>().CurrentInfo;
        SerializableDictionary<int, int> serializableDictionary = new SerializableDictionary<int, int>();
        foreach (KeyValuePair<int, int> item in ItemCounts)
        {
            serializableDictionary.Add(item.Key, item.Value);
        }

        infoObj.itemDic = serializableDictionary;
        InfoArchive.WriteAndStoreInfo(infoObj);
    }
    public void ForceConsumeItem(int itemId, int count = 1)
    {
        if (!IsShortageWithTip(itemId, count))
        {
            ItemCounts[itemId] -= count;
            SaveItemCounts();
        }
    }
    public void ConsumeItemChecked(int itemId, int count = 1)
    {
        // ReportShortage returns true only when there is enough stock, so only then is it spent.
        if (ReportShortage(itemId, count))
        {
            ItemCounts[itemId] -= count;
            SaveItemCounts();
        }
    }
    /// <summary>
    /// Silent counterpart of CheckEnoughWithTip: it makes the same comparison and shows no tip.
    /// </summary>
    public bool HasEnoughItems(int itemId, int count = 1)
    {
        if (GetOwnedCount(itemId) >= count)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns true on shortage after showing the text for key 88, and ConsumeItem relies on that
    /// sense.
    /// </summary>
    public bool ShowShortageTip(int itemId, int count = 1)
    {
        if (GetOwnedCount(itemId) >= count)
        {
            return false;
        }
        string itemName = LocalizedTextLookup.GetText(Singleton<GameConfigTable3>.Instance.GetRecordByKey(itemId).Name);
        string message = string.Format(LocalizedTextLookup.GetText(88), itemName);
        ManagerBase<UIManager>.Instance().ShowTip(message);
        return true;
    }
}
