/*
 * Fills three text fields with localized instruction text each time the panel is entered, and
 * closes the panel from the close button, whose listener is attached on entry and detached on
 * leave.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

/// <summary>
/// 操作说明面板
/// </summary>
public partial class OperatingInstructionsPanel : UIPanelBase
{
    public Text m_OneText;               //第一段操作说明内容
    public Text m_TwoText;               //第二段操作说明
    public Text m_ThreeText;             //第三段操作说明
    public Button m_CloseBtn;            //关闭按钮
    private void OnCloseBtnClick()
    {
        CloseUI();
    }
    public override void EnterUI(object data = null)
    {
        base.EnterUI(data);
        m_CloseBtn.onClick.AddListener(OnCloseBtnClick);
        // The texts are fetched on every entry rather than once in InitPanel.
        m_OneText.text = LocalizedTextLookup.GetText(10002);
        m_TwoText.text = LocalizedTextLookup.GetText(10003);
        m_ThreeText.text = LocalizedTextLookup.GetText(10004);
    }
    public override void LeaveUI()
    {
        base.LeaveUI();
        // Detaching here pairs with the AddListener in EnterUI, so repeated entries don't stack
        // click handlers.
        m_CloseBtn.onClick.RemoveListener(OnCloseBtnClick);
    }
    public override void InitPanel(UIManager uiManager, DataManager dataManager)
    {
        base.InitPanel(uiManager, dataManager);
    }
}
