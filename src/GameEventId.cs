/// <summary>
/// Handlers may key on the integer value, so append new ids only before Event_Null.
/// </summary>
public enum GameEventId
{
	/// <summary>
	/// Net_ ids come from network replies; Event_Data_ ids signal changes to cached player data.
	/// </summary>
	Net_UserLogin,
	Event_Data_UserUpdate,
	Net_ServerList,
	Event_Data_ServerListUpdate,
	Event_Data_RoleUpdate,
	Event_Data_GoldUpdate,
	Event_Data_EnergyUpdate,
	Event_Data_FriendNumUpdate,
	Event_Data_SLGGatherIncome,
	Event_Data_TaskCount,
	Event_Data_TaskOver,
	Net_WXSuccess,
	Net_ServerListFinish,
	Event_LoadTableFinish,
	Event_LoadFinish,
	Event_ShortLoadFinish,
	Event_Mgr_ShowUI,
	Event_Tool_PhotoGet,
	Event_TimeState,
	Event_GameState,
	/// <summary>
	/// Event_Game_ ids cover the running mode's in-run actions and results.
	/// </summary>
	Event_Game_StartGameRun,
	Event_Game_BattleGoldUpdate,
	Event_Game_AgainGame,
	Event_Game_GameOver,
	Event_Game_NowDisable,
	Event_Game_Death,
	Event_Game_WaitDeath,
	Event_Game_OneDeath,
	Event_Game_Revival,
	Event_Game_Jump,
	Event_Game_Run,
	Event_Game_ChangeRole,
	Event_Game_FavorUIPos,
	Event_Game_SwingAngle,
	Event_Game_Landing,
	Event_Game_JumpTop,
	Event_Game_StartTouch,
	Event_Game_Lock,
	Event_Game_GotoHeaven,
	Event_Game_HeavenlyTrigger,
	Event_Game_RoleDrop,
	Event_Game_UnlockRole,
	Event_Game_SetRoleEffectNode,
	Event_Game_SendBulletSuccess,
	Event_Game_StateProgress,
	Event_Game_RoleNowSpeed,
	Event_Game_StartFatigue,
	Event_Game_TopDis,
	Event_Game_RoleNowDurable,
	Event_Game_RoleCtrlUpdate,
	Land_IsTransition,
	Skill_AddSpeed,
	Skill_AbsorGold,
	Skill_AddDurableNum,
	SceneItem_Sand_AddSpeed,
	Event_BattleTask,
	BattleTask_Update,
	Effect_CameraShake,
	/// <summary>
	/// SLG_ ids belong to the town-building side mode.
	/// </summary>
	SLG_StartGame,
	SLG_Build,
	SLG_UpBuild,
	SLG_UpdateRed,
	SLG_AddSystemAbility,
	SLG_GamePanelStart,
	/// <summary>
	/// Event_Task_ ids feed task counters and Event_Achieve_ ids feed achievement progress, so one
	/// action may raise both.
	/// </summary>
	Event_Task_BreakRock,
	Event_Task_JumpRole,
	Event_Task_MissRock,
	Event_Task_JumpNum,
	Event_Task_Fit,
	Event_Task_PitDeadNum,
	Event_Task_DistanceNum,
	Event_Task_TeamFit,
	Event_Task_GetGold,
	Event_Task_Dead,
	Event_Task_ThrowRole,
	Event_Achieve_FitInfo,
	Event_Achieve_BreakRock,
	Event_Achieve_MissRock,
	Event_Achieve_UpHouse,
	Event_Achieve_CreatHouse,
	Event_Achieve_UnlockNpc,
	Event_Achieve_JumpNum,
	Event_Achieve_ThrowFly,
	Event_Achieve_RoleDead,
	Event_Achieve_Pit,
	Event_Achieve_TopRunNum,
	Event_Achieve_JumpRole,
	Event_Achieve_UpRole,
	Event_Achieve_GetGold,
	/// <summary>
	/// Event_Ad_ ids carry ad reward and timing outcomes.
	/// </summary>
	Event_Ad_Turntable,
	Event_Ad_NowIncome,
	Event_Ad_Revival,
	Event_Ad_VideoTime,
	Event_Ad_DayShowVideo,
	Event_Ad_RewardFailure,
	/// <summary>
	/// Test_ ids tune control parameters at runtime.
	/// </summary>
	Test_TouchMove,
	Test_SpeedNum,
	Test_NowSpeed,
	Test_SetSpeed,
	Test_NowSetSpeed,
	Test_ShowPanningSpeed,
	Test_SetJumpNowNum,
	Test_SetDownNowNum,
	Test_SetDetectedFrames,
	Test_GetJumpNowNum,
	Test_SetAcceleraLimit,
	Test_SetInfluence,
	Test_SetBackNum,
	/// <summary>
	/// Event_Null must stay last as the "no event" sentinel.
	/// </summary>
	Event_Null
}
