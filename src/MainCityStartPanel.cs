/*
 * Shows a banner ad and wires the back button while the city start panel is open, then leaves for
 * the SLG state with a loading panel on click. OnCityStartPanelInit and OnCloseCityStartPanel form
 * a pair that adds and removes the same listener and banner.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCityStartPanel : MonoBehaviour
{
    public Button m_BackLand;
    public GameObject m_DesTextObj;
    public void OnCityStartPanelInit()
    {
        m_BackLand.onClick.AddListener(OnBackLandClick);
        ShowBanner();
        // The back button stays hidden until the current novice guide step is done.
        if (!ManagerLocator.DataStore.GetModule<NoviceGuideController>().IsCurrentNoviceDone())
        {
            m_BackLand.gameObject.SetActive(false);
        }
    }
    public void OnCloseCityStartPanel()
    {
        m_BackLand.onClick.RemoveListener(OnBackLandClick);
        CloseBanner();
        ManagerLocator.VoiceManagerAccess.ShowShort(1007);
    }
    private void OnBackLandClick()
    {
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().ClearElapsed();
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<TaskScheduler>().UpdateStateTwoTasks();
        // The banner is closed here as well, before the state change.
        CloseBanner();
        MineNix.ManagerBase<MineNix.ChangeState>.Instance().OnChangeState(GameState.SLGState);
        MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel, null);
    }
    private void ShowBanner()
    {
        MineNix.ManagerBase<MineNix.AdMgr>.Instance().ShowBannerAd();
    }
    private void CloseBanner()
    {
        MineNix.ManagerBase<MineNix.AdMgr>.Instance().CloseBannerAd();
    }
}
