/*
 * Shows an item's name and description from localized text, and closes itself through a close
 * button that is wired on entry and unwired on leave.
 */
using LitJson;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using MineNix;

public class ItemInfoTipPanel : UIPanelBase
{
    public UnityEngine.UI.Text m_ItemNameText;
    public UnityEngine.UI.Text m_DesText;
    public UnityEngine.UI.Button m_CloseBtn;
    public override void InitPanel(UIManager uiManager, DataManager dataManager)
    {
        base.InitPanel(uiManager, dataManager);
    }
    public override void LeaveUI()
    {
        // Pairs with the AddListener in EnterUI so repeated visits keep a single click handler.
        m_CloseBtn.onClick.RemoveListener(OnCloseClicked);
        base.LeaveUI();
    }
    private void OnCloseClicked()
    {
        CloseUI();
    }
    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);
        // The param must be an IconArgs.
        var args = (IconArgs)param;
        m_CloseBtn.onClick.AddListener(OnCloseClicked);
        ShowItemInfo(args);
    }
    private void ShowItemInfo(IconArgs args)
    {
        // Level and Count are the lookup keys for the name and description.
        m_ItemNameText.text = LocalizedTextLookup.GetText(args.Level);
        m_DesText.text = LocalizedTextLookup.GetText(args.Count);
    }
}
