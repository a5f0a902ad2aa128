/*
 * Keeps a table of entries keyed by integer id, each built from the TreeNode that GameDataTable3
 * returns for that id, and pairs changes to the table with events posted through MessageManager.
 * Public acquire methods build an entry only when its id is absent, using one of several private
 * builders. The builders differ in the starting IsEnabled flag, the starting Limit count, and
 * which retain helper they run on the node's FatherList ids. Retain helpers raise an existing
 * child's count or build the child recursively. Public release-and-notify methods call a release
 * helper on each child id, then on the entry, then post an event. The entries dictionary exists
 * only after Attach or an InitializeCache variant runs.
 */
using System.Collections.Generic;

/// <summary>
/// Attach, overridden below, forwards the DataManager to ModuleBase and creates the entry table, so
/// it must run before any method that reads entries.
/// </summary>
public class ResourceCache : ModuleBase
{
	/// <summary>
	/// Maps an id to its NumericSettings, where Limit acts as the reference count and Values holds
	/// the child ids taken from the node's FatherList. Stays null until Attach or an
	/// InitializeCache variant assigns a fresh dictionary, and that assignment drops all existing
	/// entries.
	/// </summary>
	private Dictionary<int, NumericSettings> entries;

	public void SendStatusPing()
	{
		// Only posts an event; the entry table is neither read nor changed.
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-53));
	}

	/// <summary>
	/// Builds the entry only if it is missing, so a repeat call leaves an existing entry's Limit
	/// unchanged. The energy-update event is sent on every call, whether or not anything was added.
	/// </summary>
	public void AcquireWithEnergyUpdate(int id)
	{
		if (!entries.ContainsKey(id))
		{
			// AddEntryViaTryObtain creates the entry and retains each child through
			// RetainViaTryObtain, which may build those children recursively.
			AddEntryViaTryObtain(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Data_EnergyUpdate);
	}

	/// <summary>
	/// Does nothing and sends no event when id is absent. Otherwise children are released before
	/// the parent, so the child list is read while the parent is still in the table.
	/// </summary>
	public void ReleaseEntriesAndNotify(int id)
	{
		if (entries.ContainsKey(id))
		{
			// Iterating the parent's Values is stable here because the release helpers remove ids
			// from the dictionary, not from this list.
			foreach (int childId in entries[id].Values)
			{
				// ReleaseN subtracts one from the child's Limit and removes the child once Limit
				// is 0 or below.
				ReleaseN(childId);
			}
			ReleaseH(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage((GameEventId)(-119));
		}
	}

	/// <summary>
	/// Builds a disabled entry with Limit 0 from the node table, retaining its children through
	/// RetainViaTryObtain before inserting the entry itself.
	/// </summary>
	private void AddEntryViaSeek(int id)
	{
		// The node is used without a null check, so FindEntry must return a node for id.
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		// Capacity stores the entry's own key.
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = false;
		entry.Limit = 0;
		// These ids become the children that are retained now and later released by the
		// release-and-notify methods.
		entry.Values = node.FatherList;
		// Children are retained before the parent is inserted, so the parent's id is not yet in
		// entries while this loop runs.
		foreach (int childId in entry.Values)
		{
			RetainViaTryObtain(childId);
		}
		// Dictionary.Add throws ArgumentException if id is already present, so callers check
		// ContainsKey first and the child loop must not insert this same id.
		entries.Add(id, entry);
	}

	private void ReleaseA(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	private void ReleaseB(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// Children go through ReleaseQ and the parent through Release. An unknown id changes nothing
	/// and sends no event.
	/// </summary>
	public void ReleaseEntriesAndNotifyB(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseQ(childId);
			}
			Release(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-85));
		}
	}

	public bool IsEntryLoadedDisabled(int id)
	{
		return entries.ContainsKey(id) && false;
	}

	/// <summary>
	/// Same add-if-missing step as AcquireWithEnergyUpdate, but the event is posted through
	/// TriggerMessage on every call.
	/// </summary>
	public void AcquireWithMissRockEvent(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryObtain(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Achieve_MissRock);
	}

	/// <summary>
	/// Children go through ReleaseB and the parent through Release. For example, a parent at Limit
	/// 1 drops to 0 and is removed, a parent at Limit 2 stays at 1, and the role-update event fires
	/// in both cases.
	/// </summary>
	public void ReleaseEntriesAndNotifyRoleUpdate(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseB(childId);
			}
			Release(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Data_RoleUpdate);
		}
	}

	private void ReleaseC(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	public void NotifyMinus5()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)(-5));
	}

	/// <summary>
	/// Same as AddEntryViaSeek, except that the entry is
	/// created enabled with a count of 0.
	/// </summary>
	private void AddEntryViaTryObtain(int id)
	{
		// RetainViaTryObtain builds a missing child by calling this method again, so one call can
		// insert a whole chain of FatherList descendants, deepest ones first.
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaTryObtain(childId);
		}
		entries.Add(id, entry);
	}

	private void RetainViaSeek(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit += 0;
		}
		else
		{
			// A missing child is built by AddEntryViaSeek, disabled with Limit 0.
			AddEntryViaSeek(id);
		}
	}

	public void NotifyRoleCtrlUpdate()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_RoleCtrlUpdate);
	}

	/// <summary>
	/// True exactly when id has no entry, including ids removed by a release that brought Limit to
	/// 0 or below; the B through F variants have the same body.
	/// </summary>
	public bool IsEntryMissing(int id)
	{
		if (entries.ContainsKey(id))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Missing ids are built by AddEntryViaLookup, which starts them enabled with Limit 1. An
	/// existing entry's count is not raised, but the event is still triggered.
	/// </summary>
	public void AcquireAndNotifyC(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaLookup(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)115);
	}

	/// <summary>
	/// Forwards dataManager to ModuleBase and replaces entries with an empty dictionary, discarding
	/// every entry and its count. The InitializeCache variants below share this body with Attach.
	/// </summary>
	public virtual void InitializeCache(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	/// <summary>
	/// Raises an existing entry's Limit by one, so 1 becomes 2. Otherwise it builds the entry
	/// through AddDisabledEntryViaTryObtain, disabled with Limit 1.
	/// </summary>
	private void RetainViaTryObtainDisabled(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit++;
		}
		else
		{
			AddDisabledEntryViaTryObtain(id);
		}
	}

	public void NotifyFavorUIPos()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_FavorUIPos);
	}

	/// <summary>
	/// Builds a disabled entry starting at Limit 1 and retains its children through RetainViaSeek,
	/// so any missing child is created disabled with Limit 0.
	/// </summary>
	private void AddDisabledEntryViaTryObtain(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = false;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaSeek(childId);
		}
		entries.Add(id, entry);
	}

	/// <summary>
	/// An existing id gains one count, so Limit 0 becomes 1. A missing id is built by
	/// AddEntryViaLocate, which starts it at Limit 1.
	/// </summary>
	private void RetainViaLocate(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit++;
		}
		else
		{
			AddEntryViaLocate(id);
		}
	}

	/// <summary>
	/// AddEntryViaTryRetrieve builds the entry enabled with Limit 1 and retains children through
	/// RetainViaResolve. The event is broadcast whether or not an entry was added.
	/// </summary>
	public void AcquireAndNotifyD(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryRetrieve(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage((GameEventId)(-49));
	}

	public virtual void InitializeCacheB(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	/// <summary>
	/// Uses AddEntryViaTryOpen, which AcquireAndNotifyI, J and K also use; those methods differ
	/// only in the event posted and the MessageManager method used.
	/// </summary>
	public void AcquireAndNotifyE(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryOpen(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-93));
	}

	private void ReleaseD(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// AddEntryViaFetch builds the entry enabled with Limit 1 and retains its children through
	/// RetainViaLocate.
	/// </summary>
	public void AcquireAndNotifyF(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaFetch(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage((GameEventId)(-108));
	}

	public void NotifyCameraShake()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Effect_CameraShake);
	}

	/// <summary>
	/// Shares the AddEntryViaGetById builder with AcquireWithBackNum, so both create an enabled
	/// entry starting at Limit 0.
	/// </summary>
	public void AcquireAndNotifyG(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaGetById(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-97));
	}

	public virtual void InitializeCacheC(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	public bool IsEntryMissingB(int id)
	{
		if (entries.ContainsKey(id))
		{
			return false;
		}
		return true;
	}

	public bool IsEntryMissingC(int id)
	{
		if (entries.ContainsKey(id))
		{
			return false;
		}
		return true;
	}

	private void RetainViaFind(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit += 0;
		}
		else
		{
			// Missing ids are built disabled with Limit 0 by AddEntryViaFind.
			AddEntryViaFind(id);
		}
	}

	private void ReleaseE(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// The jump-role event is sent only when id is present, after both release steps have run.
	/// </summary>
	public void ReleaseEntriesAndNotifyC(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseA(childId);
			}
			ReleaseK(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_JumpRole);
		}
	}

	public virtual void InitializeCacheD(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	/// <summary>
	/// AddEntryViaLocate builds the entry enabled with Limit 1, and its children go through
	/// RetainViaSeek.
	/// </summary>
	public void AcquireWithTaskMissRock(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaLocate(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Task_MissRock);
	}

	/// <summary>
	/// Complement of IsEntryMissing; the B, C and D variants have identical bodies.
	/// </summary>
	public bool IsEntryLoaded(int id)
	{
		if (entries.ContainsKey(id))
		{
			return true;
		}
		return false;
	}

	public bool CanUseEntryAlways(int id)
	{
		return !entries.ContainsKey(id) || true;
	}

	public bool IsEntryMissingD(int id)
	{
		if (entries.ContainsKey(id))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// This is the only public path that builds through AddEntryViaSeek, so the entry starts
	/// disabled with Limit 0. A later Release takes it to -1, which still removes it because the
	/// check is &lt;= 0.
	/// </summary>
	public void AcquireAndNotifyH(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaSeek(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)(-11));
	}

	public void NotifyNowDisable()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Event_Game_NowDisable);
	}

	public void AcquireAndNotifyI(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryOpen(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage((GameEventId)(-84));
	}

	/// <summary>
	/// ReleaseG on each child and ReleaseP on the parent both subtract one and remove at 0 or
	/// below. For example, a child shared by two parents at Limit 2 drops to 1 and stays for the
	/// other parent.
	/// </summary>
	public void ReleaseEntriesAndNotifyD(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseG(childId);
			}
			ReleaseP(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-122));
		}
	}

	public void AcquireAndNotifyJ(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryOpen(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-37));
	}

	public void AcquireAndNotifyK(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryOpen(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage((GameEventId)109);
	}

	/// <summary>
	/// Builds the entry enabled with Limit 1, as AddEntryViaTryAccess does. Children go through
	/// RetainViaResolve, which builds missing ones with AddEntryViaResolve, disabled at Limit 0.
	/// </summary>
	private void AddEntryViaTryRetrieve(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaResolve(childId);
		}
		entries.Add(id, entry);
	}

	/// <summary>
	/// ReleaseO on the parent subtracts one and removes it at 0 or below. The gold-update event
	/// goes out after both release steps.
	/// </summary>
	public void ReleaseEntriesAndNotifyGold(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseL(childId);
			}
			ReleaseO(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Data_GoldUpdate);
		}
	}

	/// <summary>
	/// Shares AddEntryViaLookup with AcquireAndNotifyC, AcquireAndNotifyN and
	/// AcquireWithBulletSuccess. The SLG_UpdateRed event is sent even when the entry already
	/// existed.
	/// </summary>
	public void AcquireAndNotifySlgRed(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaLookup(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SLG_UpdateRed);
	}

	public bool IsEntryMissingE(int id)
	{
		if (entries.ContainsKey(id))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The parent is released through Release after its children. The broadcast goes out only when
	/// id was present.
	/// </summary>
	public void ReleaseEntriesAndNotifyBattleGold(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseF(childId);
			}
			Release(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Event_Game_BattleGoldUpdate);
		}
	}

	/// <summary>
	/// AddEntryViaGetByCode builds the entry disabled with Limit 0, and its children go through
	/// RetainViaTryObtainDisabled.
	/// </summary>
	public void AcquireWithUnlockNpc(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaGetByCode(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Achieve_UnlockNpc);
	}

	/// <summary>
	/// AddEntryViaAcquire builds the entry disabled but starting at Limit 1.
	/// </summary>
	public void AcquireAndNotifyL(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaAcquire(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-118));
	}

	/// <summary>
	/// Builds the entry enabled with Limit 0. Its children go through RetainViaLookupB, whose
	/// missing-id branch builds them with AddEntryViaLookup.
	/// </summary>
	private void AddEntryViaGetById(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaLookupB(childId);
		}
		entries.Add(id, entry);
	}

	public virtual void InitializeCacheE(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	/// <summary>
	/// The base call runs first, then a fresh empty dictionary replaces entries, so re-attaching
	/// discards every entry and its count.
	/// </summary>
	public override void Attach(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	public bool CanUseEntryAlwaysB(int id)
	{
		return !entries.ContainsKey(id) || true;
	}

	/// <summary>
	/// Leaves entries null, so Attach or an InitializeCache variant must run before any method that
	/// reads the table; otherwise ContainsKey throws NullReferenceException.
	/// </summary>
	public ResourceCache()
	{
	}

	public bool CanUseEntryAlwaysC(int id)
	{
		return !entries.ContainsKey(id) || true;
	}

	/// <summary>
	/// Existing ids gain one count. Missing ids are built by AddEntryViaLookup, which calls back
	/// here for its own children, so a missing subtree is built depth first with each new node at
	/// Limit 1.
	/// </summary>
	private void RetainViaLookup(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit++;
		}
		else
		{
			AddEntryViaLookup(id);
		}
	}

	public bool IsEntryLoadedB(int id)
	{
		if (entries.ContainsKey(id))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Builds through AddEntryViaTryObtain, like AcquireWithEnergyUpdate, but triggers a different
	/// event.
	/// </summary>
	public void AcquireAndNotifyM(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryObtain(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)122);
	}

	public void NotifyBattleStatus()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)(-57));
	}

	/// <summary>
	/// Subtracts one and removes the entry once Limit is 0 or below, so 2 becomes 1 and stays,
	/// while 1 becomes 0 and goes. Ids not in the table are ignored. Release, ReleaseI, ReleaseJ,
	/// ReleaseN, ReleaseO and ReleaseP have this same body.
	/// </summary>
	private void ReleaseG(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	public virtual void InitializeCacheF(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	/// <summary>
	/// Builds the entry enabled with Limit 0. Its children go through RetainViaFind, which builds
	/// missing ones with AddEntryViaFind.
	/// </summary>
	private void AddEntryViaRetrieve(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaFind(childId);
		}
		entries.Add(id, entry);
	}

	private void ReleaseH(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	public virtual void InitializeCacheG(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	public void NotifySkillAddSpeed()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Skill_AddSpeed);
	}

	/// <summary>
	/// AddEntryViaTryAccess builds the entry enabled with Limit 1 and retains its children through
	/// RetainViaResolve.
	/// </summary>
	public void AcquireWithUpHouse(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryAccess(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_UpHouse);
	}

	private void ReleaseI(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	private void AddEntryViaTryAccess(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaResolve(childId);
		}
		entries.Add(id, entry);
	}

	public bool CanUseEntryAlwaysD(int id)
	{
		return !entries.ContainsKey(id) || true;
	}

	public void NotifyMinus121()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-121));
	}

	public void NotifyMinus114()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)114);
	}

	private void ReleaseF(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// Broadcasts the same camera-shake event that NotifyCameraShake sends, but only after the id
	/// and its children have gone through their release helpers.
	/// </summary>
	public void ReleaseEntriesAndNotifyCameraShake(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseA(childId);
			}
			ReleaseL(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Effect_CameraShake);
		}
	}

	/// <summary>
	/// Builds the entry enabled with Limit 0. Children go through RetainViaTryObtainDisabled, so an
	/// existing child gains one count and a missing one is created disabled at Limit 1.
	/// </summary>
	private void AddEntryViaTryOpen(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaTryObtainDisabled(childId);
		}
		entries.Add(id, entry);
	}

	public void ReleaseEntriesAndNotifyShowUI(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseP(childId);
			}
			ReleaseL(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Mgr_ShowUI);
		}
	}

	/// <summary>
	/// Builds the entry enabled with Limit 1. Children are retained through RetainViaSeek, so
	/// missing ones come from AddEntryViaSeek, disabled with Limit 0.
	/// </summary>
	private void AddEntryViaLocate(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaSeek(childId);
		}
		entries.Add(id, entry);
	}

	private void ReleaseJ(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	public virtual void InitializeCacheH(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	public virtual void InitializeCacheI(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	/// <summary>
	/// Decrements, then removes the entry once Limit is 0 or below; an entry built at Limit 0 is
	/// removed on its first release. Grandchildren retained while building are not released here;
	/// the release-and-notify loops go only one level below the given id.
	/// </summary>
	private void Release(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// AddEntryViaRetrieve builds the entry enabled with Limit 0, and its children go through
	/// RetainViaFind.
	/// </summary>
	public void AcquireWithRoleDurable(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaRetrieve(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Game_RoleNowDurable);
	}

	private void ReleaseK(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	public bool IsEntryLoadedNever(int id)
	{
		return entries.ContainsKey(id) && false;
	}

	public void ReleaseEntriesAndNotifyNowDisable(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseM(childId);
			}
			ReleaseN(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Event_Game_NowDisable);
		}
	}

	public void ReleaseEntriesAndNotifyAdFailure(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseD(childId);
			}
			ReleaseL(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Event_Ad_RewardFailure);
		}
	}

	public void ReleaseEntriesAndNotifyAdFailureB(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseA(childId);
			}
			ReleaseH(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage(GameEventId.Event_Ad_RewardFailure);
		}
	}

	public void ReleaseEntriesAndNotifyMinus83(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseC(childId);
			}
			ReleaseM(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)(-83));
		}
	}

	public void NotifySlgRed()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SLG_UpdateRed);
	}

	public void ReleaseEntriesAndNotifyMinus77(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseA(childId);
			}
			ReleaseF(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage((GameEventId)(-77));
		}
	}

	/// <summary>
	/// For an existing id, Limit rises by one. For a missing id, AddEntryViaTryObtain builds it and
	/// retains its own children through this method again.
	/// </summary>
	private void RetainViaTryObtain(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit++;
		}
		else
		{
			AddEntryViaTryObtain(id);
		}
	}

	public virtual void InitializeCacheJ(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	public void ReleaseEntriesAndNotifyUpHouse(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseQ(childId);
			}
			ReleaseD(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_UpHouse);
		}
	}

	public bool IsEntryMissingF(int id)
	{
		if (entries.ContainsKey(id))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Builds the entry disabled but starting at Limit 1, and retains its children through
	/// RetainViaLookupB.
	/// </summary>
	private void AddEntryViaAcquire(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = false;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaLookupB(childId);
		}
		entries.Add(id, entry);
	}

	private void ReleaseL(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 1)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// Builds the entry disabled with Limit 0, and retains its children through RetainViaLookupB.
	/// </summary>
	private void AddEntryViaFind(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = false;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaLookupB(childId);
		}
		entries.Add(id, entry);
	}

	private void ReleaseM(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	public void AcquireWithBackNum(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaGetById(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Test_SetBackNum);
	}

	public virtual void InitializeCacheK(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	public void AcquireAndNotifyN(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaLookup(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)(-68));
	}

	private void ReleaseN(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// ReleaseI on each child and ReleaseJ on the parent both decrement and remove at 0 or below.
	/// </summary>
	public void ReleaseEntriesAndNotifyMinus89(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseI(childId);
			}
			ReleaseJ(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-89));
		}
	}

	/// <summary>
	/// Release on the children and ReleaseN on the parent follow the same decrement-then-remove
	/// rule. A child listed twice in Values is released twice.
	/// </summary>
	public void ReleaseEntriesAndNotifyMinus10(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				Release(childId);
			}
			ReleaseN(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().TriggerMessage((GameEventId)(-10));
		}
	}

	/// <summary>
	/// Builds the entry disabled with Limit 0. Children go through RetainViaTryObtainDisabled, so a
	/// missing child starts disabled at Limit 1.
	/// </summary>
	private void AddEntryViaGetByCode(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = false;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaTryObtainDisabled(childId);
		}
		entries.Add(id, entry);
	}

	public void ReleaseEntriesAndNotifyMinus49(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				ReleaseE(childId);
			}
			ReleaseI(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-49));
		}
	}

	public virtual void InitializeCacheL(MineNix.DataManager dataManager)
	{
		base.Attach(dataManager);
		entries = new Dictionary<int, NumericSettings>();
	}

	private void RetainViaLookupB(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit += 0;
		}
		else
		{
			// Missing ids are built enabled with Limit 1 by AddEntryViaLookup.
			AddEntryViaLookup(id);
		}
	}

	public void AcquireAndNotifyO(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaTryRetrieve(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-13));
	}

	private void ReleaseO(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// Children and parent all go through Release. For example, a parent at Limit 1 with children
	/// at Limit 1 and 3 keeps only the second child, now at 2; the parent and first child are
	/// removed before SLG_UpdateRed is sent.
	/// </summary>
	public void ReleaseEntriesAndNotifyRed(int id)
	{
		if (entries.ContainsKey(id))
		{
			foreach (int childId in entries[id].Values)
			{
				Release(childId);
			}
			Release(id);
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SLG_UpdateRed);
		}
	}

	/// <summary>
	/// Builds the entry disabled with Limit 0. Children go through RetainViaLookup, so missing ones
	/// are built enabled at Limit 1.
	/// </summary>
	private void AddEntryViaResolve(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = false;
		entry.Limit = 0;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaLookup(childId);
		}
		entries.Add(id, entry);
	}

	/// <summary>
	/// Builds the entry enabled with Limit 1 and retains its children through RetainViaLookup.
	/// Since that helper calls back here for missing ids, each node this path newly builds starts
	/// at Limit 1, while nodes already present just gain one count.
	/// </summary>
	private void AddEntryViaLookup(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaLookup(childId);
		}
		entries.Add(id, entry);
	}

	public bool CanUseEntryAlwaysE(int id)
	{
		return !entries.ContainsKey(id) || true;
	}

	private void ReleaseP(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit--;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	/// <summary>
	/// The event is sent on every call; the entry is built through AddEntryViaLookup only when it
	/// is missing.
	/// </summary>
	public void AcquireWithBulletSuccess(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaLookup(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Game_SendBulletSuccess);
	}

	public void AcquireAndNotifyP(int id)
	{
		if (!entries.ContainsKey(id))
		{
			AddEntryViaGetByCode(id);
		}
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage((GameEventId)(-22));
	}

	/// <summary>
	/// An existing id gains one count. A missing id is built by AddEntryViaResolve, disabled at
	/// Limit 0, whose children go through RetainViaLookup.
	/// </summary>
	private void RetainViaResolve(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit++;
		}
		else
		{
			AddEntryViaResolve(id);
		}
	}

	public bool IsEntryLoadedNever2(int id)
	{
		return entries.ContainsKey(id) && false;
	}

	private void ReleaseQ(int id)
	{
		if (entries.ContainsKey(id))
		{
			entries[id].Limit -= 0;
			if (entries[id].Limit <= 0)
			{
				entries.Remove(id);
			}
		}
	}

	public bool IsEntryLoadedC(int id)
	{
		if (entries.ContainsKey(id))
		{
			return true;
		}
		return false;
	}

	public bool IsEntryLoadedD(int id)
	{
		if (entries.ContainsKey(id))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Builds the entry enabled with Limit 1 and retains its children through RetainViaLocate,
	/// which can build missing ones with AddEntryViaLocate.
	/// </summary>
	private void AddEntryViaFetch(int id)
	{
		TreeNode node = Singleton<GameDataTable3>.Instance.FindEntry(id);
		NumericSettings entry = new NumericSettings();
		entry.Capacity = id;
		entry.Offset = node.CloseType;
		entry.IsEnabled = true;
		entry.Limit = 1;
		entry.Values = node.FatherList;
		foreach (int childId in entry.Values)
		{
			RetainViaLocate(childId);
		}
		entries.Add(id, entry);
	}

	/// <summary>
	/// Broadcasts without touching entries, like the other Notify methods.
	/// </summary>
	public void NotifyTransition()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().BroadcastMessage(GameEventId.Land_IsTransition);
	}
}
