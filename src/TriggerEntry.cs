/// <summary>
/// Holds one trigger's Id, Sort and Name numbers and its two type strings, all set through the
/// constructor.
/// </summary>
public class TriggerEntry : EventHandlerBase {
	public int Id;
	public int Sort;
	public int Name;
	//成就达成条件的类型
	public string TriggerType = "";
	//成就达成条件类型的额外信息
	public string ExtraType = "";

	/// <summary>
	/// Null string arguments replace the empty-string defaults, leaving those fields null.
	/// </summary>
	public TriggerEntry(int _id, int _sort, int _name, string _triggerType, string _extraType) {
		Id = _id;
		Sort = _sort;
		Name = _name;
		TriggerType = _triggerType;
		ExtraType = _extraType;
	}
}
