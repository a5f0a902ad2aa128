/// <summary>
/// Panel whose button closes the active UI when clicked; EnterUI adds the click listener after base
/// setup, and LeaveUI removes it, so each entry keeps one handler.
/// </summary>
public class WarmPanel : MineNix.UIPanelBase
{
        public UnityEngine.UI.Button m_DetermineBtn;

        public override void EnterUI(object data = null)
        {
                base.EnterUI(data);
                m_DetermineBtn.onClick.AddListener(CloseActivePanel);
        }

        public override void LeaveUI()
        {
                base.LeaveUI();
                m_DetermineBtn.onClick.RemoveListener(CloseActivePanel);
        }

        private void CloseActivePanel()
        {
                ManagerLocator.ActiveUiManager.CloseUI(false);
        }
}
