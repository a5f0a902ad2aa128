/*
 * Shows a message with one button; EnterUI needs extraData to be a PanelCallbacks and passes its
 * Label and OnOpened to ShowForceTip. Pressing the button hides the panel, removes every listener
 * so the handler fires once, then runs the callback.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace MineNix
{
    public class ForceTipPanel : UIPanelBase
    {
        public Text m_ForceText;
        public Button m_ForceBtn;
        void OnUnBindBtnEvents(Button closeBtn)
        {
            closeBtn.onClick.RemoveAllListeners();
        }
        public override void LeaveUI()
        {
            base.LeaveUI();
            gameObject.SetActive(value: false);
        }
        public override void EnterUI(object extraData = null)
        {
            base.EnterUI(extraData);
            // Null or another type fails here.
            PanelCallbacks tipData = (PanelCallbacks)extraData;
            ShowForceTip(tipData.Label,tipData.OnOpened);
        }
        public ForceTipPanel() { }
        public void ShowForceTip(string msg, Action action)
        {
            m_ForceText.text = msg;
            m_ForceBtn.onClick.AddListener(() => {
                LeaveUI();
                OnUnBindBtnEvents(m_ForceBtn);
                action.Invoke();
            });
        }
    }
}
