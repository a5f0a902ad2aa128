/// <summary>
/// Moves the player along a fixed direction each time a game-run message arrives, but only while
/// the linked move controller is in the run state. InitPanning must run first: it stores the
/// controller, reverses the given direction, loads the speed from active settings and registers
/// both message handlers. OnDisable removes those registrations.
/// </summary>
public class PlayerPanningCtrl : MoveCtrlBase {
	private PlayerMoveCtrl m_MoveCtrl;
	private float m_PanningSpeed = 0.7f;
	private UnityEngine.Vector3 m_PanningDir;
	private UnityEngine.Vector3 m_PanningOffset;

	public void InitPanning(PlayerMoveCtrl moveCtrl, UnityEngine.Vector3 direction) {
		m_MoveCtrl = moveCtrl;
		// The argument is negated, so passing (1,0,0) moves the player toward negative x.
		m_PanningDir = -direction;
		m_PanningSpeed = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings.m_PanningSpeedNum;
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_Run, new System.Action<object>(OnGameRun));
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Test_SetSpeed, new System.Action<object>(OnSetSpeed));
	}
	private void OnSetSpeed(object speedValue) {
		// The payload must be a boxed float, or unboxing throws InvalidCastException.
		float a = (float)speedValue;
		MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings.m_PanningSpeedNum = a;
		m_PanningSpeed = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings.m_PanningSpeedNum;
	}
	private void OnGameRun(object runValue) {
		// Panning only happens while the move controller's state is run; any other state skips the
		// whole step.
		if(m_MoveCtrl.CurrentState != PlayerState.run) {
			return;
		}
		float a = (float)runValue;
		// The step length is move time times payload times speed, so 0.02 * 1 * 0.7 gives 0.014.
		float b = MineNix.ManagerBase<TimeMgr>.Instance().GetObjMoveTime() * a * m_PanningSpeed;
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Test_NowSetSpeed, (object)m_PanningSpeed.ToString());
		string c = "向量的模=" + b;
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Test_ShowPanningSpeed, (object)c);
		// The offset's length equals that step only when the stored direction has unit length.
		m_PanningOffset = m_PanningDir * b;
		m_MovePlayer.transform.Translate(m_PanningOffset);
		ApplyRoleBordersSixth(m_MovePlayer);
	}
	private void OnDisable() {
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_Run, new System.Action<object>(OnGameRun));
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Test_SetSpeed, new System.Action<object>(OnSetSpeed));
	}
}
