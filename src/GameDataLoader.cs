/*
 * Reads pairs of integer cells from CSV-style config tables into IdDescriptor records and collects
 * them in one dictionary keyed by Id. Each string-taking loader builds a fresh ConfigTable5, calls
 * LoadCsvRowTable on the source, and walks its rows. For each row it visits, it pairs two named
 * columns into a descriptor and passes it to ComparePayload on the singleton instance, which
 * inserts it unless that Id is already stored. Many other record methods repeat the same
 * insert-or-log body, and every GetRecordSet method returns that one shared dictionary, so its
 * contents build up across calls. The parameterless void methods only forward to
 * base.RecycleObjects.
 */
using System;
using System.Collections.Generic;
using UnityEngine; 

/// <summary>
/// The loaders write through Singleton&lt;GameDataLoader&gt;.Instance rather than this. If an
/// instance other than the singleton runs a loader, the rows land in the singleton's dictionary and
/// this instance's own dictionary stays as it was.
/// </summary>
public class GameDataLoader : Singleton<GameDataLoader>
{
	/// <summary>
	/// Calls base.OnLoad before parsing, then pairs the startSession and end columns of each row.
	/// If RowMax returns 5, rows 1 to 4 are read and four descriptors are offered for insertion.
	/// </summary>
	public virtual void LoadSessionEvents(string source)
	{
		base.OnLoad(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		// Starting at 1 skips row 0. A RowMax of 0 or 1 means the body never runs.
		for (int i = 1; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "startSession");
			int data = table.GetCell<int>(i, "end");
			IdDescriptor obj = new IdDescriptor(id, data);
			// Virtual dispatch sends this to this class's ComparePayload override, which holds the
			// duplicate check. A repeated Id is logged there, and the loop still goes on to the
			// next row.
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		// Logged once per call after the loop, however many rows were read, including none.
		Debug.Log("Validation fail - business event - cartType. Cannot be above 32 length. String: ");
	}

	/// <summary>
	/// Returns the live dictionary, not a copy. Anything a caller adds or removes is seen by every
	/// loader and by every other GetRecordSet method.
	/// </summary>
	public Dictionary<int, IdDescriptor> GetRecordSet01()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same dictionary object as GetRecordSet01.
	/// </summary>
	public Dictionary<int, IdDescriptor> GetRecordSet02()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet03()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet04()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls the base OnRefresh, not the OnRefresh override declared further down in this class, so
	/// that loader's table is not read as part of this call.
	/// </summary>
	public virtual void LoadSkinPanelRows(string source)
	{
		base.OnRefresh(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		// Row 0 is skipped. With RowMax returning 3, only rows 1 and 2 become descriptors.
		for (int i = 1; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "UILayer/ChangeSkinPanel");
			int data = table.GetCell<int>(i, "高度移动目标=");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("");
	}

	/// <summary>
	/// Calls base.ComparePayload rather than this class's override, so the record is inserted once,
	/// by the lines below, not twice. A record that is not an IdDescriptor makes the cast throw
	/// InvalidCastException. A null record casts to null and then fails at descriptor.Id.
	/// </summary>
	public virtual void AddRecordChecked01(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		// The check keeps the first descriptor for an Id. If Id 7 is stored and another record
		// with Id 7 arrives, only an error is logged and the stored value is not replaced.
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("无此UIid");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet05()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log steps as AddRecordChecked01; only the logged text differs.
	/// </summary>
	public override void TrackHandler(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("wink");
		}
	}

	/// <summary>
	/// Runs base.OnExit first, then reads from row 0. A RowMax of 3 visits rows 0, 1 and 2, giving
	/// three descriptors.
	/// </summary>
	public virtual void LoadAtlasRoleIcons(string source)
	{
		base.OnExit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "AtlasUI/RoleIconSprites");
			int data = table.GetCell<int>(i, "itemNum");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("获取相册");
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void StopTimer()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// The loop is bounded by RowLength rather than RowMax and starts at row 0, so row 0 is
	/// included.
	/// </summary>
	public virtual void LoadSkillItemRows(string source)
	{
		base.OnExit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "技能触发道具=");
			int data = table.GetCell<int>(i, "GameAnalytics/Settings");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("typeName");
	}

	/// <summary>
	/// The other parameterless methods call base.RecycleObjects directly. Anything added to this
	/// override would therefore not run when they are called.
	/// </summary>
	public override void RecycleObjects()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log steps as the other EventHandlerBase methods. The cast and Id lookup need
	/// an IdDescriptor argument.
	/// </summary>
	public override void RequestSession(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("isAddRole");
		}
	}

	/// <summary>
	/// This loader starts by calling the base OnDisconnect. Methods here that call base.OnConnect
	/// reach the base version and never run this override.
	/// </summary>
	public override void OnConnect(string source)
	{
		base.OnDisconnect(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		// Bounded by RowTotal and starting at 0. A RowTotal of 2 reads rows 0 and 1.
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "typeName");
			int data = table.GetCell<int>(i, "读表有问题，已有id");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("id");
	}

	/// <summary>
	/// Calls base.OnStop, then reads every row from 0 up to RowTotal.
	/// </summary>
	public virtual void LoadEffectRows(string source)
	{
		base.OnStop(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "\"}");
			int data = table.GetCell<int>(i, "资源加载完成");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("effect");
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public virtual void ResetStage03()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body. A second record with an Id that is already stored leaves the
	/// dictionary unchanged.
	/// </summary>
	public override void WriteRecord(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("fitId");
		}
	}

	/// <summary>
	/// base.OnEnter is the base implementation, so this class's OnEnter override, itself a loader,
	/// is not triggered from here.
	/// </summary>
	public virtual void LoadRegionRows(string source)
	{
		base.OnEnter(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		// Starts at row 1, bounded by RowQuantity. A RowQuantity of 4 gives rows 1, 2 and 3.
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "region");
			int data = table.GetCell<int>(i, "/");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("\\b");
	}

	public virtual void ResetStage04()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void OpenChannel()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void ReadRecord()
	{
		base.RecycleObjects();
	}

	public Dictionary<int, IdDescriptor> GetRecordSet06()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet07()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void DecodeHeader()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage08()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage09()
	{
		base.RecycleObjects();
	}

	public Dictionary<int, IdDescriptor> GetRecordSet08()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls base.OnSave before the table is built, so whatever the base does runs before any row
	/// is added.
	/// </summary>
	public virtual void LoadNpcRows(string source)
	{
		base.OnSave(source);
		ConfigTable5 table = new ConfigTable5();
		// The loop starts at 0, so every row is read.
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowCount(); i++)
		{
			// Both cells are read as int through GetCell<int>. The descriptor stores the first as
			// its Id key and the second as its data.
			int id = table.GetCell<int>(i, "npc");
			int data = table.GetCell<int>(i, "true");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("data");
	}

	public override void ClearHandlers()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Calls base.OnPause, then reads rows 1 up to RowCount. A RowCount of 1 reads nothing.
	/// </summary>
	public virtual void LoadRewardRows(string source)
	{
		base.OnPause(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "rewardItem3");
			int data = table.GetCell<int>(i, "        ");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("init duplicate type dictionary {0}");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet09()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log body. An Id that is already stored only produces an error log.
	/// </summary>
	public virtual void AddRecordChecked05(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("描述=");
		}
	}

	public virtual void ResetStage11()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body, reached through an override, so callers holding a base-typed
	/// reference also end up here.
	/// </summary>
	public override void AttachObserver(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("result");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet10()
	{
		return this.descriptors;
	}

	public virtual void ResetStage12()
	{
		base.RecycleObjects();
	}

	public Dictionary<int, IdDescriptor> GetRecordSet11()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet12()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Like LoadSceneItemRows, this calls base.OnDisconnect before parsing. Its row count comes
	/// from RowAmount.
	/// </summary>
	public virtual void LoadSpeedRows(string source)
	{
		base.OnDisconnect(source);
		ConfigTable5 table = new ConfigTable5();
		// Reading starts at row 1.
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowAmount(); i++)
		{
			int id = table.GetCell<int>(i, "创建坑的遮罩");
			int data = table.GetCell<int>(i, "speedBase");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("++++++++++++++index=");
	}

	/// <summary>
	/// Reads rows 1 up to RowTotal. If RowTotal is 5, four descriptors are offered.
	/// </summary>
	public virtual void LoadSceneItemRows(string source)
	{
		base.OnDisconnect(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "sceneItemId");
			int data = table.GetCell<int>(i, "height");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("达到最高");
	}

	/// <summary>
	/// Same insert-or-log body; the logged text is the only difference.
	/// </summary>
	public override void ReleaseSession(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("name");
		}
	}

	public virtual void ResetStage13()
	{
		base.RecycleObjects();
	}

	public override void SnapshotState()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body. The base call comes first, so it runs even when the Id turns out to
	/// be a duplicate.
	/// </summary>
	public virtual void AddRecordChecked08(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("effect");
		}
	}

	/// <summary>
	/// This override loads a table after calling base.OnStart. LoadJumpRows calls base.OnError and
	/// so reaches the base version, not this one.
	/// </summary>
	public override void OnError(string source)
	{
		base.OnStart(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		// Every row from 0 up to RowMax is read, unlike the loaders that start at 1.
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
			int data = table.GetCell<int>(i, "changeNum");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("<color=#4E97B0>");
	}

	/// <summary>
	/// Calls the base OnInit, not this class's OnInit override, then reads from row 0 up to
	/// RowQuantity.
	/// </summary>
	public virtual void LoadBusinessEventRows(string source)
	{
		base.OnInit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "addBusinessEvent");
			int data = table.GetCell<int>(i, "Validation fail - resource event - currency: Not found in list of pre-defined resource currencies. String: ");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("data");
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public virtual void ResetStage15()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked09(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("云动画调用");
		}
	}

	public override void ResetState()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage17()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage18()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body as an override. A record of another EventHandlerBase type makes the
	/// cast throw before any lookup.
	/// </summary>
	public override void HandleError(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("xingxingpaobu");
		}
	}

	public virtual void ResetStage19()
	{
		base.RecycleObjects();
	}

	public Dictionary<int, IdDescriptor> GetRecordSet13()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked11(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("configureBuild");
		}
	}

	/// <summary>
	/// Skips row 0 and reads up to RowTotal. With RowTotal 3, rows 1 and 2 are read.
	/// </summary>
	public virtual void LoadCloudPanelRows(string source)
	{
		base.OnExit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
			int data = table.GetCell<int>(i, "");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("UILayer/CloudLoadPanel");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet14()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet15()
	{
		return this.descriptors;
	}

	public override void ClearCache()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Calls base.OnPause, then reads rows 0 up to RowNumber.
	/// </summary>
	public virtual void LoadFilterRows(string source)
	{
		base.OnPause(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i, "\nCPAPI:{\"cmd\":\"Filter\", \"name\":\"");
			int data = table.GetCell<int>(i, "iceCrushed");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("end");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet16()
	{
		return this.descriptors;
	}

	public virtual void ResetStage21()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Calls the base OnConnect, so this class's OnConnect loader does not run as part of this
	/// call.
	/// </summary>
	public override void OnActivate(string source)
	{
		base.OnConnect(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		// Every row is read.
		for (int i = 0; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "UILayer/ChapterPanel");
			int data = table.GetCell<int>(i, "UI");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("+");
	}

	/// <summary>
	/// Starts at row 1, bounded by RowMax, after calling base.OnStop.
	/// </summary>
	public virtual void LoadCoordinateRows(string source)
	{
		base.OnStop(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "height");
			int data = table.GetCell<int>(i, "name");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("坐标移动目标=");
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked12(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("UIPrefab/ChapterPre/Role");
		}
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked13(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("normalSkill");
		}
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked14(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("POST");
		}
	}

	/// <summary>
	/// Same insert-or-log body as an override.
	/// </summary>
	public override void RegisterListener(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("UILayer/DailySigninPanel");
		}
	}

	/// <summary>
	/// Calls the base OnInit, then reads rows 1 up to RowQuantity.
	/// </summary>
	public virtual void LoadOutfitRows(string source)
	{
		base.OnInit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "无此服装ID=");
			int data = table.GetCell<int>(i, "能力读表完成");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("1900-01-01");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet17()
	{
		return this.descriptors;
	}

	public virtual void ResetStage22()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage23()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked16(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("无此表头=");
		}
	}

	/// <summary>
	/// Skips row 0. A RowLength of 1 produces no descriptors.
	/// </summary>
	public virtual void LoadBuildRows(string source)
	{
		base.OnStop(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "guangxiao");
			int data = table.GetCell<int>(i, "/Assetbundle");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("isBuild");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet18()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked17(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("fatigueNum");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet19()
	{
		return this.descriptors;
	}

	/// <summary>
	/// This override calls base.OnReset, then reads from row 1. LoadRegionRows and LoadSetObjRows
	/// call base.OnEnter and so do not reach this loader.
	/// </summary>
	public override void OnEnter(string source)
	{
		base.OnReset(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "itemName");
			int data = table.GetCell<int>(i, "type {0} is not init");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("region");
	}

	/// <summary>
	/// Calls the base OnInit before its own load, so the base behaviour runs first, then rows 0 up
	/// to RowMax are read.
	/// </summary>
	public override void OnInit(string source)
	{
		base.OnInit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "node");
			int data = table.GetCell<int>(i, "des");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("加载页面提示读表完成");
	}

	/// <summary>
	/// Reads every row from 0 up to RowMax after calling base.OnStop.
	/// </summary>
	public virtual void LoadSaveRows(string source)
	{
		base.OnStop(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "Error !");
			int data = table.GetCell<int>(i, "写入加存储");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("读表有问题，已有id");
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked18(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("AtlasUI/BackSprite");
		}
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void EncodeHeader()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage25()
	{
		base.RecycleObjects();
	}

	public virtual void AddRecordChecked19(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("startId");
		}
	}

	/// <summary>
	/// Calls base.OnResume before the table is read.
	/// </summary>
	public virtual void LoadStartGameRows(string source)
	{
		base.OnResume(source);
		ConfigTable5 table = new ConfigTable5();
		// All rows from 0 are read.
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "读表有问题，已有id");
			int data = table.GetCell<int>(i, "UILayer/StartGamePanel");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("Validation failed - custom dimension01 - value cannot be empty.");
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked20(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("AtlasUI/RoleIconSprites");
		}
	}

	public virtual void ResetStage26()
	{
		base.RecycleObjects();
	}

	public Dictionary<int, IdDescriptor> GetRecordSet20()
	{
		return this.descriptors;
	}

	public virtual void ResetStage27()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void MeasureLatency()
	{
		base.RecycleObjects();
	}

	public override void MarkDirty()
	{
		base.RecycleObjects();
	}

	public Dictionary<int, IdDescriptor> GetRecordSet21()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls base.OnSave, then reads rows 0 up to RowQuantity.
	/// </summary>
	public virtual void LoadStartNodeRows(string source)
	{
		base.OnSave(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "jumpNum=");
			int data = table.GetCell<int>(i, "node");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("isStart");
	}

	public virtual void ResetStage30()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage31()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage32()
	{
		base.RecycleObjects();
	}

	public virtual void ResetStage33()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body as an override.
	/// </summary>
	public override void RunTask(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("isGround");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet22()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet23()
	{
		return this.descriptors;
	}

	public virtual void ResetStage34()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Reads from row 0 up to RowMax after calling base.OnStart.
	/// </summary>
	public virtual void LoadSnowballRows(string source)
	{
		base.OnStart(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "name");
			int data = table.GetCell<int>(i, "AtlasUI/RoleIconSprites");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("SnowBallEffect");
	}

	/// <summary>
	/// Calls the base OnUpdate, not the OnUpdate override in this class, so that override's table
	/// is not loaded here.
	/// </summary>
	public virtual void LoadTerrainRows(string source)
	{
		base.OnUpdate(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowAmount(); i++)
		{
			int id = table.GetCell<int>(i, "GamePrefab/RolePrefab/RoleDeadF4");
			int data = table.GetCell<int>(i, "地形读表完成");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("0");
	}

	/// <summary>
	/// Like LoadTerrainRows, this calls the base OnUpdate, then reads rows 0 up to RowLength.
	/// </summary>
	public override void OnTick(string source)
	{
		base.OnUpdate(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "kNewDic==");
			int data = table.GetCell<int>(i, "addDesignEvent");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("moveList");
	}

	/// <summary>
	/// Every loader sends its descriptors here. It runs the base version first, then inserts by Id.
	/// Because the dictionary lives for the life of the object, a second load of the same table
	/// logs one error for each Id already present.
	/// </summary>
	public override void ComparePayload(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		// Dictionary.Add throws ArgumentException on an existing key. Checking first turns a
		// duplicate into a log entry, so a loader's loop keeps going instead of stopping partway.
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			// Debug.LogError only logs. The earlier descriptor stays and the call returns
			// normally.
			Debug.LogError("读表有问题，已有id");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet24()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet25()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet26()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked23(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet27()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls the base OnRefresh, which bypasses this class's OnRefresh loader, then reads rows 1 up
	/// to RowNumber.
	/// </summary>
	public virtual void LoadMoveRows(string source)
	{
		base.OnRefresh(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i, "isMove");
			int data = table.GetCell<int>(i, "读表有问题，已有id");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("读表有问题，已有id");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet28()
	{
		return this.descriptors;
	}

	public virtual void ResetStage35()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked24(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("场景名：");
		}
	}

	/// <summary>
	/// Only forwards to base.RecycleObjects.
	/// </summary>
	public override void GetState()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// This override starts with the base OnInit, not the base OnRefresh. It then reads rows 0 up
	/// to RowMax.
	/// </summary>
	public override void OnRefresh(string source)
	{
		base.OnInit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "Type");
			int data = table.GetCell<int>(i, "combination");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("Voice/VoiceLong/");
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked25(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("Animation event with object parameter had no object");
		}
	}

	/// <summary>
	/// Same insert-or-log body as an override. It adds new Ids and leaves existing entries
	/// untouched.
	/// </summary>
	public override void MergeSnapshot(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("\\\\");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet29()
	{
		return this.descriptors;
	}

	public virtual void ResetStage37()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Calls base.OnDeactivate, then reads rows 1 up to RowNumber.
	/// </summary>
	public virtual void LoadClothesRows(string source)
	{
		base.OnDeactivate(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i, "resource currencies");
			int data = table.GetCell<int>(i, "skeleton");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("clothesId");
	}

	public virtual void ResetStage38()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Same insert-or-log body as an override.
	/// </summary>
	public override void CancelHandler(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("");
		}
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked28(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("UI脚本没有在总结点上");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet30()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked29(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("GamePrefab/ResEffect/stone-boomboom3");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet31()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked30(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("abilityNum");
		}
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked31(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("resumeTimer");
		}
	}

	public Dictionary<int, IdDescriptor> GetRecordSet32()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls base.OnExit, then reads rows 1 up to RowNumber.
	/// </summary>
	public virtual void LoadVersionRows(string source)
	{
		base.OnExit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowNumber(); i++)
		{
			int id = table.GetCell<int>(i, "GamePrefab/ScenesLand/");
			int data = table.GetCell<int>(i, "startSession");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("configureGameEngineVersion");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet33()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls base.OnResume and reads from row 0 up to RowTotal.
	/// </summary>
	public virtual void LoadAbTestRows(string source)
	{
		base.OnResume(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "getABTestingId");
			int data = table.GetCell<int>(i, "</color>");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("物品读表完成");
	}

	/// <summary>
	/// Calls base.OnResume too, but starts at row 1 and is bounded by RowQuantity.
	/// </summary>
	public virtual void LoadFriendRows(string source)
	{
		base.OnResume(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowQuantity(); i++)
		{
			int id = table.GetCell<int>(i, "friendAbilityList");
			int data = table.GetCell<int>(i, "stand");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("%");
	}

	/// <summary>
	/// Same insert-or-log body.
	/// </summary>
	public virtual void AddRecordChecked32(EventHandlerBase record)
	{
		base.ComparePayload(record);
		IdDescriptor descriptor = (IdDescriptor)record;
		if (!this.descriptors.ContainsKey(descriptor.Id))
		{
			this.descriptors.Add(descriptor.Id, descriptor);
		}
		else
		{
			Debug.LogError("([a-z0-9A-Z_]+?).assetbundle");
		}
	}

	/// <summary>
	/// Calls the base OnConnect, not this class's OnConnect loader, then reads rows 0 up to
	/// RowLength.
	/// </summary>
	public virtual void LoadFatigueRows(string source)
	{
		base.OnConnect(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "fatigueSkill");
			int data = table.GetCell<int>(i, "释放类型=");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("isEndTop");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet34()
	{
		return this.descriptors;
	}

	public virtual void ResetStage39()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Calls the base OnError, so this class's OnError loader does not run. Rows 1 up to RowMax are
	/// read.
	/// </summary>
	public virtual void LoadJumpRows(string source)
	{
		base.OnError(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowMax(); i++)
		{
			int id = table.GetCell<int>(i, "上天距离=");
			int data = table.GetCell<int>(i, "jump");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("     ");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet35()
	{
		return this.descriptors;
	}

	public virtual void ResetStage40()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// Calls the base OnInit, then reads from row 0. A RowTotal of 0 adds nothing, but the trailing
	/// log still runs.
	/// </summary>
	public virtual void LoadDesignEventRows(string source)
	{
		base.OnInit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "id");
			int data = table.GetCell<int>(i, "Validation fail - design event - eventId: Non valid characters. Only allowed A-z, 0-9, -_., ()!?. String: ");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("\n");
	}

	/// <summary>
	/// Starts at row 1, bounded by RowLength.
	/// </summary>
	public virtual void LoadFriendItemRows(string source)
	{
		base.OnInit(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "friendItem");
			int data = table.GetCell<int>(i, "isUnder");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("生成路径=");
	}

	/// <summary>
	/// This override calls base.OnResume, not base.OnUpdate. It then reads rows 0 up to RowLength.
	/// </summary>
	public override void OnUpdate(string source)
	{
		base.OnResume(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 0; i < table.RowLength(); i++)
		{
			int id = table.GetCell<int>(i, "data");
			int data = table.GetCell<int>(i, "复活");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("xml转换成对象时发生错误：");
	}

	/// <summary>
	/// Calls the base OnEnter, which skips this class's OnEnter loader, then reads rows 1 up to
	/// RowCount.
	/// </summary>
	public virtual void LoadSetObjRows(string source)
	{
		base.OnEnter(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowCount(); i++)
		{
			int id = table.GetCell<int>(i, "被删掉了");
			int data = table.GetCell<int>(i, "左右移动向量===");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("SetObj");
	}

	public Dictionary<int, IdDescriptor> GetRecordSet36()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet37()
	{
		return this.descriptors;
	}

	/// <summary>
	/// Calls the base OnConnect, then reads rows 1 up to RowTotal.
	/// </summary>
	public virtual void LoadChapterStageRows(string source)
	{
		base.OnConnect(source);
		ConfigTable5 table = new ConfigTable5();
		table.LoadCsvRowTable(source);
		for (int i = 1; i < table.RowTotal(); i++)
		{
			int id = table.GetCell<int>(i, "LeftUp");
			int data = table.GetCell<int>(i, "物品读表完成");
			IdDescriptor obj = new IdDescriptor(id, data);
			Singleton<GameDataLoader>.Instance.ComparePayload(obj);
		}
		Debug.Log("chapter");
	}

	public virtual void ResetStage41()
	{
		base.RecycleObjects();
	}

	/// <summary>
	/// The single store behind every GetRecordSet method and every insert path, keyed by
	/// IdDescriptor.Id. It is created with the object and nothing in this class reassigns or clears
	/// it, so entries build up across loads.
	/// </summary>
	private Dictionary<int, IdDescriptor> descriptors = new Dictionary<int, IdDescriptor>();

	/// <summary>
	/// Returns the same live dictionary as the other getters.
	/// </summary>
	public Dictionary<int, IdDescriptor> GetRecordSet38()
	{
		return this.descriptors;
	}

	public Dictionary<int, IdDescriptor> GetRecordSet39()
	{
		return this.descriptors;
	}
}
