/// <summary>
/// Holds an Id paired with a SkillId, both assigned by the constructor.
/// </summary>
public class SkillRecord : EventHandlerBase {
	public int Id;
	
	public int SkillId;

	public SkillRecord(int _id, int _skillId) {
		Id = _id;
		SkillId = _skillId;
	}
}
