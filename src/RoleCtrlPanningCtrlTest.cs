/*
 * Shows two speed strings, sent through the message manager, in two UI Text fields. Handlers are
 * registered while the component is enabled and removed when it is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoleCtrlPanningCtrlTest : MonoBehaviour
{
	public Text m_ShowSpeed;

	public Text m_ShowSetSpeed;

	private void OnShowPanningSpeed(object value)
	{
		// The payload is cast directly, so a non-string value throws InvalidCastException.
		m_ShowSpeed.text = (string)value;
	}

	private void OnDisable()
	{
		// Removal mirrors each OnEnable registration.
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Test_ShowPanningSpeed, OnShowPanningSpeed);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Test_NowSetSpeed, OnNowSetSpeed);
	}

	private void OnEnable()
	{
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Test_ShowPanningSpeed, OnShowPanningSpeed);
		MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Test_NowSetSpeed, OnNowSetSpeed);
	}

	private void OnNowSetSpeed(object value)
	{
		m_ShowSetSpeed.text = (string)value;
	}
}
