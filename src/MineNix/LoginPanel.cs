/*
 * Runs the login screen panel: entering it subscribes to login, server-list and WeChat messages,
 * wires the CMD panel buttons and binds the login buttons, and leaving it unsubscribes those
 * messages and CMD listeners. A server-list update message moves the player on by closing the
 * current UI and opening the server panel. The CMD panel is toggled by two buttons, m_CMDBtn to
 * show and m_TongYi to hide.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MineNix
{
	public class LoginPanel : UIPanelBase
	{
		public Button loginButton;

		public Button weChatLoginButton;

		public Button qqLoginButton;

		public Button SecurityButton;

		public Button m_CMDBtn;

		public InputField m_inputFieldID;

		public GameObject m_CMDPanel;

		public Button m_TongYi;

		/// <summary>
		/// Removes the same three message handlers and two CMD button listeners that EnterUI adds,
		/// using the same method groups.
		/// </summary>
		public override void LeaveUI()
		{
			base.LeaveUI();
			ManagerBase<MessageManager>.Instance().Remove(GameEventId.Net_UserLogin, OnUserLogin);
			ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Data_ServerListUpdate, OnServerListUpdate);
			ManagerBase<MessageManager>.Instance().Remove(GameEventId.Net_WXSuccess, OnWeChatLoginSuccess);
			m_TongYi.onClick.RemoveListener(HideCMDPanel);
			m_CMDBtn.onClick.RemoveListener(ShowCMDPanel);
		}

		private void OnClickWeChatLogin()
		{
			Debug.Log((object)"OnCLickWeChatLogin");
			RequestWeChatLogin();
		}

		private void OnUserLogin(object data)
		{
			print((object)"登陆成功");
			ManagerBase<GameManager>.Instance().GetComponent<HttpTools>();
		}

		public override void EnterUI(object param)
		{
			// The incoming param is not forwarded; the base always receives null.
			base.EnterUI(null);
			ManagerBase<MessageManager>.Instance().Register(GameEventId.Net_UserLogin, OnUserLogin);
			ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_ServerListUpdate, OnServerListUpdate);
			ManagerBase<MessageManager>.Instance().Register(GameEventId.Net_WXSuccess, OnWeChatLoginSuccess);
			m_TongYi.onClick.AddListener(HideCMDPanel);
			m_CMDBtn.onClick.AddListener(ShowCMDPanel);
			BindLoginButtons();
		}

		private void OnServerListUpdate(object data)
		{
			// CloseUI runs before ShowUI, so the login panel is closed before the server panel
			// opens.
			ManagerBase<UIManager>.Instance().CloseUI();
			ManagerBase<UIManager>.Instance().ShowUI(PanelType.ServerPanel);
		}

		private void OnClickQQLogin()
		{
		}

		private void OnWeChatLoginSuccess(object data)
		{
		}

		public void OnClickLogin()
		{
			// Reads the account ID typed into the input field.
			string text = m_inputFieldID.text;
			ManagerBase<GameManager>.Instance().GetComponent<HttpTools>();
			_ = new string[4] { "channelType", "local", "accountName", text };
		}

		/// <summary>
		/// Called from EnterUI; each login button gets its click handler through its own Button
		/// component.
		/// </summary>
		private void BindLoginButtons()
		{
			loginButton.GetComponent<Button>().onClick.AddListener(OnClickLogin);
			weChatLoginButton.GetComponent<Button>().onClick.AddListener(OnClickWeChatLogin);
			qqLoginButton.GetComponent<Button>().onClick.AddListener(OnClickQQLogin);
		}

		private void ShowCMDPanel()
		{
			m_CMDPanel.SetActive(true);
		}

		private void RequestWeChatLogin()
		{
		}

		private void HideCMDPanel()
		{
			m_CMDPanel.SetActive(false);
		}
	}
}
