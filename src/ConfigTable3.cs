/*
 * Reads CSV rows into a dictionary of QuadIdRecord keyed by FirstId, then returns one of the other
 * three ids for a type code of 2, 3 or 4. OnInit sends each row through ComparePayload on the
 * singleton Instance, so lookups see the data only after OnInit has run.
 */
using System.Collections.Generic;

public class ConfigTable3 : Singleton<ConfigTable3> {
	Dictionary<int, QuadIdRecord> recordsById = new Dictionary<int, QuadIdRecord>();

	/// <summary>
	/// Always returns three entries, for type codes 2, 3 and 4 in that order; an unknown id gives
	/// 0, 0, 0.
	/// </summary>
	public List<int> BuildComboIds(int id) {
		List<int> ids = new List<int>();

		int threeFitId = GetComboValue(id, 2);
		ids.Add(threeFitId);

		int fourFitId = GetComboValue(id, 3);
		ids.Add(fourFitId);

		int fiveFitId = GetComboValue(id, 4);
		ids.Add(fiveFitId);

		return ids;
	}

	public override void OnInit(string tableText) {
		base.OnInit(tableText);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(tableText);
		for (int i = 0; i < table.RowCount(); i++) {
			int clothStoreId = table.GetCell<int>(i, "clothStoreId");
			int threeFitId = table.GetCell<int>(i, "threeFitId");
			int fourFitId = table.GetCell<int>(i, "fourFitId");
			int fiveFitId = table.GetCell<int>(i, "fiveFitId");
			QuadIdRecord record = new QuadIdRecord(clothStoreId, threeFitId, fourFitId, fiveFitId);
			Instance.ComparePayload(record);
		}

		UnityEngine.Debug.Log("合体联系读表完成");
	}

	public override void ComparePayload(EventHandlerBase payload) {
		base.ComparePayload(payload);
		QuadIdRecord record = (QuadIdRecord)payload;
		// When a FirstId repeats, an error is logged and the earlier row is kept.
		if (!recordsById.ContainsKey(record.FirstId)) {
			recordsById.Add(record.FirstId, record);
			return;
		}
		UnityEngine.Debug.LogError("读表有问题，已有id");
	}

	/// <summary>
	/// An unknown id, or a type other than 2, 3 or 4, logs a message and returns 0.
	/// </summary>
	public int GetComboValue(int id, int type) {
		if (recordsById.ContainsKey(id)) {
			QuadIdRecord record = recordsById[id];
			switch (type) {
			case 2:
				return record.SecondId;
			case 3:
				return record.ThirdId;
			case 4:
				return record.FourthId;
			}
		}
		UnityEngine.Debug.Log("无此合体类型" + type);
		return 0;
	}
}
