/// <summary>
/// Skill-effect router that SkillCtrl creates for EffectType 2. It adds nothing to ItemActionRouter:
/// the skill starts through NoOpTen and ends through RemoveBaseTypeTimeAndRelay, as the base does.
/// </summary>
public class ObjectHandler : ItemActionRouter
{
}
