/// <summary>
/// Skill-effect router that SkillCtrl creates for EffectType 3. It adds nothing to ItemActionRouter:
/// the skill starts through NoOpTen and ends through RemoveBaseTypeTimeAndRelay, as the base does.
/// </summary>
public class MotionStateRouter : ItemActionRouter
{
}
