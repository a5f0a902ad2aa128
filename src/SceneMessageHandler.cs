/*
 * Registers for the server's enter-finish message on attach and, when it arrives, logs and sends a
 * local load-finish event; Run unregisters that handler.
 */
using MineNix;
using UnityEngine;


public class SceneMessageHandler : ModuleBase {

    public override void Attach(MineNix.DataManager dataManager) {
        base.Attach(dataManager);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance ().ServerRegister(NetMessageId.SC_Enterfinish, HandleEnterSceneReady);
    }

    public override void Run() {
        // Removal names the same message id and method as in Attach, so both must change together.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance ().ServerRemove(NetMessageId.SC_Enterfinish, HandleEnterSceneReady);
    }

    public void HandleEnterSceneReady(object message) {

        UnityEngine.Debug.Log("可以进入场景");
        // The message argument is ignored and no payload is sent.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance ().SendMessage(GameEventId.Event_LoadFinish, null);
    }


}
