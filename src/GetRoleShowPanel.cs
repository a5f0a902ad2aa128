/*
 * Unity panel that shows a newly obtained role and lets the player share a capture of it. EnterUI
 * reads the role id, adds the button listeners and sets up the share UI with that id. LeaveUI
 * removes the same listeners, so entering the panel again does not stack duplicate handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using Social;
using LitJson;
using static NativeShare;
using MineNix;

public class GetRoleShowPanel : UIPanelBase
{
    public Button m_ShareBtn;
    public BattleShareUI m_ShareUI;
    public Image m_NPCImage;
    public Button m_CloseBtn;
    public GameObject m_ShareCloseObj;
    public Button m_ClosePanel;

    private int m_ID;

    #region 呼吸开关写法
    public override void LeaveUI()
    {
        base.LeaveUI();
        // These removals must match the AddListener calls in EnterUI one for one.
        m_ShareBtn.onClick.RemoveListener(onShareClick);
        m_CloseBtn.onClick.RemoveListener(onClossClick);
        m_ClosePanel.onClick.RemoveListener(onClossClick);


    }

    private void onShareClick()
    {

        // Hidden before the capture and shown again in Callback1 when the share reports a result.
        m_ShareCloseObj.SetActive(false);
        Vector4Data info = ShareHandle.OnShare(m_NPCImage.rectTransform, ManagerBase<UIManager>.Instance().GetUICamera());
        GameManager.Instance().GetComponent<PELDEFENNativeShare>().ShareWithCapture("获得新好友", Callback1, info);

    }


    private void onClossClick()
    {
        CloseUI();
    }



    void Callback1(ShareResult result, string shareTo)
    {
        m_ShareCloseObj.SetActive(true);
    }


    #endregion

    #region 进入退出
    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);

        // The unboxing cast throws if param is null or not a boxed int.
        m_ID = (int)param;
        m_ShareBtn.onClick.AddListener(onShareClick);
        m_CloseBtn.onClick.AddListener(onClossClick);
        m_ClosePanel.onClick.AddListener(onClossClick);

        m_ShareUI.GetComponent<BattleShareUI>().ShareUIInit(m_ID);

    }

    #endregion
}
