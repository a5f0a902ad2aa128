/// <summary>
/// Stores a clothing id and three skill values, which the constructor copies unchanged; each skill
/// field is also exposed through a read-only property.
/// </summary>
public class ClothingSkills : EventHandlerBase
{
  public int ClothId;

  public int StartSkill;
  /// <summary>
  /// Reads the public field on each access, so later writes to StartSkill show here too.
  /// </summary>
  public int NHEPACKLJNA => StartSkill;

  public int NormalSkill;
  public int EBCCJEKCNJE => NormalSkill;

  public int FatigueSkill;
  public int OOBKFDNJFFP => FatigueSkill;

  public ClothingSkills(
    int _clothId,
    int _startSkill,
    int _normalSkill,
    int _fatigueSkill)
  {
    this.ClothId = _clothId;
    this.StartSkill = _startSkill;
    this.NormalSkill = _normalSkill;
    this.FatigueSkill = _fatigueSkill;
  }
}
