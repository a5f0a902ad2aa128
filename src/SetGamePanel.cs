/*
 * Settings panel whose two toggles each show or hide a sub-panel, and whose close and change
 * buttons call into the GameSettingsController module. Each lifecycle override that adds listeners
 * has a partner that removes the same delegates: OnPanelInit with OnPanelDispose, EnterUI with
 * LeaveUI, and OnPanelResume with OnPanelPause2. Which pair last ran decides which close and
 * change handlers are attached.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public partial class SetGamePanel : UIPanelBase
{
	public GameObject m_SetOnePanel;
	public GameObject m_SetTwoPanel;
	public Toggle m_SetToggle;
	public Toggle m_SetNumToggle;
	public Button m_CloseBtn;
	public Button m_ChangeBtn;
	/// <summary>
	/// Close handler while resumed: sends the jump-role event first, then saves, then clears the
	/// overlay.
	/// </summary>
	private void CloseAndJumpRole()
	{
		MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_JumpRole);
		SaveGameSettings();
		ClearOverlay();
	}
	public override void OnPanelInit(object param = null)
	{
		ShowPanel(param);
		m_CloseBtn.onClick.AddListener(OnCloseClick);
		m_ChangeBtn.onClick.AddListener(PersistGameSettings);
		m_SetToggle.onValueChanged.AddListener(OnSetToggleChanged);
		m_SetNumToggle.onValueChanged.AddListener(OnSetNumToggleChanged);
	}
	public override void OnPanelDispose()
	{
		OnPanelPause();
		m_CloseBtn.onClick.RemoveListener(OnCloseClick);
		m_ChangeBtn.onClick.RemoveListener(PersistGameSettings);
		// RemoveAllListeners drops every listener added in code on this toggle, including ones
		// added by another lifecycle pair.
		m_SetToggle.onValueChanged.RemoveAllListeners();
		m_SetNumToggle.onValueChanged.RemoveAllListeners();
	}
	private void OnSetToggleChanged(bool isOn)
	{
		UpdateTogglePanel(m_SetToggle, m_SetOnePanel, isOn);
	}
	/// <summary>
	/// Change handler only after OnPanelInit; EnterUI and OnPanelResume wire the change button to
	/// SaveSettings instead.
	/// </summary>
	private void PersistGameSettings()
	{
		DataManager.Instance().GetModule<GameSettingsController>().PersistSettings();
	}
	public override void OnPanelPause2()
	{
		OnPanelFocus();
		m_CloseBtn.onClick.RemoveListener(CloseAndJumpRole);
		m_ChangeBtn.onClick.RemoveListener(OnChangeClick);
		m_SetToggle.onValueChanged.RemoveAllListeners();
		m_SetNumToggle.onValueChanged.RemoveAllListeners();
	}
	private void SaveGameSettings()
	{
		DataManager.Instance().GetModule<GameSettingsController>().SaveSettings();
	}
	private void OnSetNumToggleChanged(bool isOn)
	{
		UpdateTogglePanel(m_SetNumToggle, m_SetTwoPanel, isOn);
	}
	public override void EnterUI(object param = null)
	{
		base.EnterUI(param);
		m_CloseBtn.onClick.AddListener(OnCloseClick);
		m_ChangeBtn.onClick.AddListener(SaveGameSettings);
		m_SetToggle.onValueChanged.AddListener(OnSetToggleChanged);
		m_SetNumToggle.onValueChanged.AddListener(OnSetNumToggleChanged);
	}
	public override void LeaveUI()
	{
		base.LeaveUI();
		m_CloseBtn.onClick.RemoveListener(OnCloseClick);
		m_ChangeBtn.onClick.RemoveListener(SaveGameSettings);
		m_SetToggle.onValueChanged.RemoveAllListeners();
		m_SetNumToggle.onValueChanged.RemoveAllListeners();
	}
	private void OnChangeClick()
	{
		DataManager.Instance().GetModule<GameSettingsController>().SaveSettings();
	}
	public override void OnPanelResume(object param = null)
	{
		HideOnLeave(param);
		m_CloseBtn.onClick.AddListener(CloseAndJumpRole);
		m_ChangeBtn.onClick.AddListener(OnChangeClick);
		m_SetToggle.onValueChanged.AddListener(OnSetToggleChanged);
		m_SetNumToggle.onValueChanged.AddListener(OnSetNumToggleChanged);
	}
	/// <summary>
	/// Close handler after OnPanelInit or EnterUI: sends the role-control update event, saves, then
	/// closes the UI.
	/// </summary>
	private void OnCloseClick()
	{
		MessageManager.Instance().SendMessage(GameEventId.Event_Game_RoleCtrlUpdate);
		SaveGameSettings();
		CloseUI();
	}
	/// <summary>
	/// The toggle's second child and the panel are always set opposite: isOn true hides child 1 and
	/// shows the panel. The toggle needs at least two children or GetChild(1) throws.
	/// </summary>
	private void UpdateTogglePanel(Toggle toggle, GameObject panel, bool isOn)
	{
		if (isOn)
		{
			toggle.transform.GetChild(1).gameObject.SetActive(false);
			panel.SetActive(true);
		}
		else
		{
			toggle.transform.GetChild(1).gameObject.SetActive(true);
			panel.SetActive(false);
		}
	}
}
