/// <summary>
/// Skill-effect router that SkillCtrl creates for EffectType 1. It adds nothing to ItemActionRouter:
/// the skill starts through NoOpTen and ends through RemoveBaseTypeTimeAndRelay, as the base does.
/// </summary>
public class ObjectRelay : ItemActionRouter
{
}
