/*
 * Loads CSV rows into ShopItem records keyed by id and serves lookups from them. OnInit builds one
 * ShopItem per row and hands each to ComparePayload, which stores it unless its id already exists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConfigTableManager : Singleton<ConfigTableManager>
{
	public Dictionary<int, ShopItem> Entries = new Dictionary<int, ShopItem>();

	public Dictionary<int, ShopItem> GetAllItems()
	{
		return Entries;
	}

	public ShopItem GetItem(int id)
	{
		// Unknown ids yield null rather than throwing.
		if (Entries.ContainsKey(id))
		{
			return Entries[id];
		}
		return null;
	}

	public override void OnInit(string path)
	{
		base.OnInit(path);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(path);
		for (int i = 0; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "id");
			int des = table.GetCell<int>(i, "des");
			string icon = table.GetCell<string>(i, "icon");
			int weights = table.GetCell<int>(i, "weights");
			int type = table.GetCell<int>(i, "type");
			int goldNum = table.GetCell<int>(i, "goldNum");
			ShopItem value = new ShopItem(id, des, icon, weights, type, goldNum);
			// Rows go into the singleton instance's dictionary.
			Instance.ComparePayload(value);
		}
		Debug.Log("转盘表");
	}

	public override void ComparePayload(EventHandlerBase item)
	{
		base.ComparePayload(item);
		ShopItem shopItem = (ShopItem)item;
		// For a duplicate id, the first row read is kept and later ones are only logged.
		if (!Entries.ContainsKey(shopItem.Id))
		{
			Entries.Add(shopItem.Id, shopItem);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}
}
