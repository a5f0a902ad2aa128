/*
 * Scene item that broadcasts heavenly-stage events through MessageManager on entering and leaving.
 */
using MineNix;

public class HeavenlyTrigger : ScenesItemBase
{
    public override void Leave()
    {
        // The role-drop event, tagged heavenly, goes out before base leave logic.
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_RoleDrop, StageKind.heavenly);
        base.Leave();
    }

    public override void OnSelfEnter()
    {
        // Base enter runs first, then the effect node is disabled.
        base.OnSelfEnter();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_SetRoleEffectNode, false);
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_HeavenlyTrigger, true);
    }
}
