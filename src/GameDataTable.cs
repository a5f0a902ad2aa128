/*
 * Stores terrain rows by terrain id and answers name and density lookups for a terrain. OnInit
 * parses CSV text, builds a TerrainRecord for each row and passes it to the singleton's
 * ComparePayload, which stores it. Several other overrides run the same cast-and-insert steps. The
 * first record stored for an id is kept, and any later record with that id only logs an error. A
 * lookup for an unknown id returns a fallback that differs between methods: 0 or 1 for densities
 * and null for names, so callers must pick the accessor whose fallback they expect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameDataTable : Singleton<GameDataTable>
{
	/// <summary>
	/// Only the insert overrides write to this map, and nothing in this class removes or replaces
	/// an entry once it is added.
	/// </summary>
	private Dictionary<int, TerrainRecord> terrainRecords = new Dictionary<int, TerrainRecord>();

	/// <summary>
	/// An unknown id gives 1 here, while ReadLieDensity, FetchLieDensity, LookupLieDensity and
	/// QueryLieDensity give 0 for the same id.
	/// </summary>
	public int GetLieDensity(int terrainId)
	{
		// Checks with ContainsKey before using the indexer, so a missing id returns the fallback
		// instead of throwing KeyNotFoundException.
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].LieDensity;
		}
		return 1;
	}

	public int GetGoldDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].GoldDensity;
		}
		return 0;
	}

	public int GetNpcDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].NpcDensity;
		}
		return 0;
	}

	/// <summary>
	/// Runs the base ComparePayload before storing. The cast throws InvalidCastException for any
	/// record that is not a TerrainRecord, so only terrain rows may be passed in.
	/// </summary>
	public override void InvokeHandler(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			// On a duplicate id the earlier record stays, and the new one is dropped after
			// logging.
			Debug.LogError("946232535");
		}
	}

	public int ReadNpcDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].NpcDensity;
		}
		return 0;
	}

	public override void AppendToBatch(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("unity ");
		}
	}

	/// <summary>
	/// Returns 0 for an unknown id, unlike GetLieDensity and FindLieDensity, which return 1.
	/// </summary>
	public int ReadLieDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].LieDensity;
		}
		return 0;
	}

	public override void CancelHandler(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("resource item types validation failed: a resource item type cannot contain other characters than A-z, 0-9, -_., ()!?. String was: ");
		}
	}

	public string GetTerrainName(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].TerrainName;
		}
		return null;
	}

	/// <summary>
	/// Only forwards to the base RecycleObjects, as GetCount, EncodeHeader and EndPass also do.
	/// </summary>
	public override void ValidateEntries()
	{
		base.RecycleObjects();
	}

	public int FetchLieDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].LieDensity;
		}
		return 0;
	}

	public int FetchGoldDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].GoldDensity;
		}
		return 0;
	}

	public string FetchTerrainName(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].TerrainName;
		}
		return null;
	}

	/// <summary>
	/// OnInit stores rows through this path: base handling first, then an add keyed by TerrainId.
	/// For example, if two rows both have terrainId 3, the first row's values remain and one error
	/// is logged for the second.
	/// </summary>
	public override void ComparePayload(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	public int ReadGoldDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].GoldDensity;
		}
		return 0;
	}

	public override void OnInit(string content)
	{
		base.OnInit(content);
		// The whole content string is parsed before any row is read. Cells are fetched by header
		// name, so the CSV needs the columns terrainId, terrainName, npcDensity, goldDensity,
		// rockDensity and lieDensity.
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(content);
		// The loop runs i from 0 while i is below the value returned by GEOFCMOOOCB, and that call
		// is made again on every pass.
		for (int i = 0; i < table.GEOFCMOOOCB(); i++)
		{
			int terrainId = table.GetCell<int>(i, "terrainId");
			string terrainName = table.GetCell<string>(i, "terrainName");
			int npcDensity = table.GetCell<int>(i, "npcDensity");
			int goldDensity = table.GetCell<int>(i, "goldDensity");
			int rockDensity = table.GetCell<int>(i, "rockDensity");
			int lieDensity = table.GetCell<int>(i, "lieDensity");
			TerrainRecord terrainRecord = new TerrainRecord(terrainId, terrainName, npcDensity, goldDensity, rockDensity, lieDensity);
			// The row is stored through Singleton<GameDataTable>.Instance rather than this, so it
			// goes into whichever table instance the singleton returns.
			Singleton<GameDataTable>.Instance.ComparePayload(terrainRecord);
		}
		Debug.Log("地形读表完成");
	}

	public override void SetState(EventHandlerBase record)
	{
		base.ComparePayload(record);
		// Stores the record the same way as ComparePayload; only the text logged for a duplicate
		// differs.
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("type");
		}
	}

	public override void RecycleObjects()
	{
		base.RecycleObjects();
	}

	public override void GetCount()
	{
		base.RecycleObjects();
	}

	public int LookupLieDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].LieDensity;
		}
		return 0;
	}

	public int QueryLieDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].LieDensity;
		}
		return 0;
	}

	public override void TrackHandler(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("关卡读表完成");
		}
	}

	/// <summary>
	/// Rock density falls back to 1 here but to 0 in ReadRockDensity.
	/// </summary>
	public int GetRockDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].RockDensity;
		}
		return 1;
	}

	public int FindLieDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].LieDensity;
		}
		return 1;
	}

	public string LookupTerrainName(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].TerrainName;
		}
		return null;
	}

	/// <summary>
	/// Falls back to 1, whereas GetGoldDensity, FetchGoldDensity and ReadGoldDensity return 0 for
	/// an unknown id.
	/// </summary>
	public int LookupGoldDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].GoldDensity;
		}
		return 1;
	}

	public int LookupNpcDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].NpcDensity;
		}
		return 0;
	}

	public override void WaitTask(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("close.................");
		}
	}

	public override void EncodeHeader()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// A null result means the id was never loaded, so callers must check for null before using the
	/// name.
	/// </summary>
	public string QueryTerrainName(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].TerrainName;
		}
		return null;
	}

	/// <summary>
	/// Uses the same cast-and-insert steps as ComparePayload, with only the logged text on a
	/// duplicate changed.
	/// </summary>
	public override void RouteMessage(EventHandlerBase record)
	{
		base.ComparePayload(record);
		TerrainRecord terrainRecord = (TerrainRecord)record;
		if (!terrainRecords.ContainsKey(terrainRecord.TerrainId))
		{
			terrainRecords.Add(terrainRecord.TerrainId, terrainRecord);
		}
		else
		{
			Debug.LogError("threeFitId");
		}
	}

	public override void EndPass()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// An unknown id gives 1 here but 0 from GetNpcDensity, ReadNpcDensity and LookupNpcDensity.
	/// </summary>
	public int FindNpcDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].NpcDensity;
		}
		return 1;
	}

	public int ReadRockDensity(int terrainId)
	{
		if (terrainRecords.ContainsKey(terrainId))
		{
			return terrainRecords[terrainId].RockDensity;
		}
		return 0;
	}
}
