/// <summary>
/// Defines a base class of overridable hooks that do nothing: each method is virtual, has an empty
/// body and returns void, and the class holds no fields. A subclass overrides just the hooks it
/// reacts to. A call to any other hook falls through to the empty base body, so callers may invoke
/// any hook without checking which ones a subclass implements.
/// </summary>
public class EventHandlerBase
{
	/// <summary>
	/// Does no setup, so subclasses such as Singleton and TaskConfig inherit an object with no base
	/// state to initialise.
	/// </summary>
	public EventHandlerBase()
	{
	}

	// Hooks the table singletons override; a table fills only the ones it needs.
	public virtual void OnInit(string path) { }
	/// <summary>
	/// Hooks taking a string path ignore it in the base, so a null or empty path is harmless unless
	/// an override reads it; overrides need not call base, since it adds nothing.
	/// </summary>
	public virtual void OnActivate(string path) { }
	public virtual void OnConnect(string path) { }
	public virtual void OnDeactivate(string path) { }
	public virtual void OnDisconnect(string path) { }
	public virtual void OnDispose(string path) { }
	public virtual void OnEnter(string path) { }
	public virtual void OnError(string path) { }
	public virtual void OnExit(string path) { }
	public virtual void OnLoad(string path) { }
	public virtual void OnPause(string path) { }
	public virtual void OnRefresh(string path) { }
	public virtual void OnReset(string path) { }
	public virtual void OnResume(string path) { }
	public virtual void OnSave(string path) { }
	public virtual void OnStart(string path) { }
	public virtual void OnStop(string path) { }
	public virtual void OnTick(string path) { }
	public virtual void OnUpdate(string path) { }
	/// <summary>
	/// Hooks taking another EventHandlerBase accept any subclass instance, including the receiver
	/// itself or null; the base ignores it, so any checks on the argument belong in the override.
	/// </summary>
	public virtual void ComparePayload(EventHandlerBase item) { }
	public virtual void AddHandler(EventHandlerBase item) { }
	public virtual void AppendToBatch(EventHandlerBase item) { }
	public virtual void ApplyFilter(EventHandlerBase item) { }
	public virtual void ApplyPatch(EventHandlerBase item) { }
	public virtual void AttachChild(EventHandlerBase item) { }
	public virtual void AttachObserver(EventHandlerBase item) { }
	public virtual void BindTarget(EventHandlerBase item) { }
	public virtual void CancelHandler(EventHandlerBase item) { }
	public virtual void CancelTask(EventHandlerBase item) { }
	public virtual void DequeueItem(EventHandlerBase item) { }
	public virtual void DispatchCommand(EventHandlerBase item) { }
	public virtual void EnqueueItem(EventHandlerBase item) { }
	public virtual void ExportData(EventHandlerBase item) { }
	public virtual void ForwardMessage(EventHandlerBase item) { }
	public virtual void HandleError(EventHandlerBase item) { }
	public virtual void HandleIncoming(EventHandlerBase item) { }
	public virtual void InvokeHandler(EventHandlerBase item) { }
	public virtual void LoadSnapshot(EventHandlerBase item) { }
	public virtual void LogEvent(EventHandlerBase item) { }
	public virtual void MergeSnapshot(EventHandlerBase item) { }
	public virtual void NotifyListeners(EventHandlerBase item) { }
	public virtual void ObserveState(EventHandlerBase item) { }
	public virtual void QueueCommand(EventHandlerBase item) { }
	public virtual void RegisterListener(EventHandlerBase item) { }
	public virtual void ReleaseSession(EventHandlerBase item) { }
	public virtual void RemoveHandler(EventHandlerBase item) { }
	public virtual void RequestSession(EventHandlerBase item) { }
	public virtual void RetryHandler(EventHandlerBase item) { }
	public virtual void RollbackChanges(EventHandlerBase item) { }
	public virtual void RouteMessage(EventHandlerBase item) { }
	public virtual void RunTask(EventHandlerBase item) { }
	public virtual void ScheduleTask(EventHandlerBase item) { }
	public virtual void SetState(EventHandlerBase item) { }
	public virtual void SubscribeEvent(EventHandlerBase item) { }
	public virtual void TrackHandler(EventHandlerBase item) { }
	public virtual void TransitionTo(EventHandlerBase item) { }
	public virtual void UnsubscribeEvent(EventHandlerBase item) { }
	public virtual void UntrackHandler(EventHandlerBase item) { }
	public virtual void ValidatePayload(EventHandlerBase item) { }
	public virtual void WaitTask(EventHandlerBase item) { }
	public virtual void WriteRecord(EventHandlerBase item) { }
	/// <summary>
	/// Parameterless hooks take no input, so an override can only work from the receiver's own
	/// fields or shared static state, and the base supplies none.
	/// </summary>
	public virtual void RecycleObjects() { }
	public virtual void BeginPass() { }
	public virtual void ClearCache() { }
	public virtual void ClearDirty() { }
	public virtual void ClearHandlers() { }
	public virtual void CloseChannel() { }
	public virtual void CoolDown() { }
	public virtual void CountEntries() { }
	public virtual void DecodeHeader() { }
	public virtual void DetachObserver() { }
	public virtual void EncodeHeader() { }
	public virtual void EndPass() { }
	public virtual void FlushBatch() { }
	public virtual void FlushQueue() { }
	/// <summary>
	/// GetCount and GetState return void, so they yield no value to the caller; an override can
	/// only expose a result through fields or other members.
	/// </summary>
	public virtual void GetCount() { }
	public virtual void GetState() { }
	public virtual void ImportData() { }
	public virtual void MarkDirty() { }
	public virtual void MeasureLatency() { }
	public virtual void OpenChannel() { }
	public virtual void OpenSession() { }
	public virtual void PauseAll() { }
	public virtual void ReadRecord() { }
	public virtual void ReloadConfig() { }
	public virtual void ReportStatus() { }
	public virtual void ResetState() { }
	public virtual void SaveSnapshot() { }
	public virtual void ShutdownAll() { }
	public virtual void SnapshotState() { }
	public virtual void StartTimer() { }
	public virtual void StopTimer() { }
	public virtual void UnlockResource() { }
	public virtual void ValidateEntries() { }
	/// <summary>
	/// Order of calls, such as BeginPass before EndPass or WarmUp before CoolDown, is not enforced
	/// here; any required pairing must be kept by callers and overrides.
	/// </summary>
	public virtual void WarmUp() { }
}
