/*
 * Keeps a table of VoiceEntry records keyed by integer id, filled from CSV files read through
 * ConfigTable5. Each loader (OnInit, OnRefresh, OnStop, OnActivate) turns every data row into a
 * VoiceEntry and hands it to ComparePayload on the shared Singleton instance. ComparePayload and
 * the other entry-taking overrides add the entry or log an error on a repeated id. The
 * parameterless overrides all empty the table. A clearing call must therefore come before a
 * reload, or every reloaded id is rejected as a duplicate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigTable11 : Singleton<ConfigTable11>
{
	/// <summary>
	/// Lookup table from VoiceEntry.Id to its entry. The first entry added for an id is kept, and
	/// later ones with that id are dropped.
	/// </summary>
	private Dictionary<int, VoiceEntry> voices = new Dictionary<int, VoiceEntry>();

	/// <summary>
	/// Returns null when the id was never loaded, so callers must check before use. ContainsKey
	/// followed by the indexer costs two hash lookups.
	/// </summary>
	public VoiceEntry GetVoice(int id)
	{
		if (voices.ContainsKey(id))
		{
			return voices[id];
		}
		return null;
	}

	/// <summary>
	/// Empties the table, which is what every parameterless override in this class does.
	/// </summary>
	public override void ReadRecord()
	{
		voices.Clear();
	}

	/// <summary>
	/// Casts to VoiceEntry, so any other EventHandlerBase subtype throws InvalidCastException
	/// before the table is touched. A duplicate id is logged and the existing entry stays.
	/// </summary>
	public override void EnqueueItem(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("Voice/VoiceBGM/");
		}
	}

	public override void ShutdownAll()
	{
		voices.Clear();
	}

	/// <summary>
	/// Starts at row 1, so row 0 is never turned into an entry. Rows 1 to RowQuantity()-1 are read.
	/// </summary>
	public override void OnRefresh(string path)
	{
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(path);
		int num = 1;
		while (num < table.RowQuantity())
		{
			int id = table.GetCell<int>(num, "gotcoinEffect");
			string text = table.GetCell<string>(num, "upMoneyNum");
			VoiceEntry prototype = new VoiceEntry(id, text);
			// Goes through the Singleton instance rather than this, so rows land in the shared
			// table even when this method runs on another ConfigTable11 object.
			Singleton<ConfigTable11>.Instance.ComparePayload(prototype);
			num++;
		}
		Debug.Log("签到");
	}

	public override void StartTimer()
	{
		voices.Clear();
	}

	public override void OnStop(string path)
	{
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(path);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "whitespace");
			string text = table.GetCell<string>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
			VoiceEntry prototype = new VoiceEntry(id, text);
			Singleton<ConfigTable11>.Instance.ComparePayload(prototype);
		}
		Debug.Log("costMoney");
	}

	public override void FlushBatch()
	{
		voices.Clear();
	}

	public override void SnapshotState()
	{
		voices.Clear();
	}

	public override void OnActivate(string path)
	{
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(path);
		int num = 1;
		// The loop bound comes from RowCount() here, not the RowQuantity() used by OnRefresh and
		// OnStop.
		while (num < table.RowCount())
		{
			int id = table.GetCell<int>(num, "无此成就ID=");
			string text = table.GetCell<string>(num, "免费抽取");
			VoiceEntry prototype = new VoiceEntry(id, text);
			Singleton<ConfigTable11>.Instance.ComparePayload(prototype);
			num++;
		}
		Debug.Log("file:///");
	}

	public override void CoolDown()
	{
		voices.Clear();
	}

	public override void DecodeHeader()
	{
		voices.Clear();
	}

	public override void GetCount()
	{
		voices.Clear();
	}

	public override void MeasureLatency()
	{
		voices.Clear();
	}

	public override void SubscribeEvent(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("MAX");
		}
	}

	public override void WriteRecord(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("result");
		}
	}

	public override void ReportStatus()
	{
		voices.Clear();
	}

	public override void ExportData(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("被清理掉+++++++++++++++++++++++++++++++++++++");
		}
	}

	/// <summary>
	/// Unlike the other loaders, starts at row 0 and runs to RowTotal()-1. A table with 3 rows
	/// yields entries from rows 0, 1 and 2.
	/// </summary>
	public override void OnInit(string path)
	{
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(path);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "id");
			string text = table.GetCell<string>(i, "voiceOne");
			VoiceEntry prototype = new VoiceEntry(id, text);
			// A repeated id in the file, or one left over from an earlier load without a clear, is
			// logged by ComparePayload and skipped. Loading goes on with the next row.
			Singleton<ConfigTable11>.Instance.ComparePayload(prototype);
		}
		Debug.Log("音乐读表完成");
	}

	public override void EncodeHeader()
	{
		voices.Clear();
	}

	/// <summary>
	/// This is where every loader sends its rows. On a duplicate id it keeps the first entry and
	/// logs an error instead of throwing, so one bad row does not stop a load.
	/// </summary>
	public override void ComparePayload(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("读表有问题，已有id");
		}
	}

	public override void DetachObserver()
	{
		voices.Clear();
	}

	public override void HandleIncoming(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("\\\\");
		}
	}

	public override void ApplyPatch(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("interimList");
		}
	}

	public override void ImportData()
	{
		voices.Clear();
	}

	public override void CountEntries()
	{
		voices.Clear();
	}

	public override void DispatchCommand(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("typeName");
		}
	}

	public override void ReleaseSession(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("Validation fail - business event - itemId. Cannot be (null), empty or above 64 characters. String: ");
		}
	}

	public override void QueueCommand(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("Validation fail - progression event: progression01 not valid. Progressions must be set as either 01, 01+02 or 01+02+03");
		}
	}

	public override void StopTimer()
	{
		voices.Clear();
	}

	public override void CancelTask(EventHandlerBase entry)
	{
		VoiceEntry voice = (VoiceEntry)entry;
		if (!voices.ContainsKey(voice.Id))
		{
			voices.Add(voice.Id, voice);
		}
		else
		{
			Debug.LogError("掉落死亡");
		}
	}

	public override void SaveSnapshot()
	{
		voices.Clear();
	}

	public override void RecycleObjects()
	{
		// Clears every loaded voice. GetVoice returns null for every id until a loader runs again.
		voices.Clear();
	}
}
