namespace MineNix
{
    using UnityEngine;
    using UnityEngine.UI;

    public class SeleTipPanel : UIPanelBase
    {
        public Text m_SelectText;
        public Button m_SelectTureBtn;
        public Button m_SelectFalseBtn;

        public override void OnPanelDisabled()
        {
            base.OnPanelDisabled();
            gameObject.SetActive(false);
        }

        public override void OnPanelHidden()
        {
            base.OnPanelHidden();
            gameObject.SetActive(false);
        }

        public void ShowTip(string tip, System.Action action, System.Action a_actionCanel = null)
        {
            m_SelectText.text = tip;
            EventRemove(m_SelectTureBtn);
            EventRemove(m_SelectFalseBtn);

            // Both handlers clear both buttons before running a callback, so each ShowTip
            // call answers only once and a later call does not stack old handlers. LeaveUI runs
            // first, so the panel is already hidden when the callback runs.
            m_SelectTureBtn.onClick.AddListener(() => {
                LeaveUI();
                EventRemove(m_SelectTureBtn);
                EventRemove(m_SelectFalseBtn);
                action();
            }
           );
            m_SelectFalseBtn.onClick.AddListener(() => {
                LeaveUI();
                EventRemove(m_SelectTureBtn);
                EventRemove(m_SelectFalseBtn);
                // The cancel callback is optional; a null one just closes the panel.
                if (a_actionCanel != null) a_actionCanel();
            }
           );
        }

        public override void EnterUI(object data = null)
        {
            base.EnterUI(data);
            PanelCallbacks mData = data as PanelCallbacks;
            // A null data, or data that is not PanelCallbacks, throws here. The Label becomes the
            // message, OnOpened the confirm action and OnClosed the cancel action.
            ShowTip(mData.Label, mData.OnOpened, mData.OnClosed);
        }

        public override void LeaveUI()
        {
            base.LeaveUI();
            gameObject.SetActive(false);
        }

        private void EventRemove(Button btn)
        {
            btn.onClick.RemoveAllListeners();
        }
    }
}
