/*
 * Runs a store panel with two tabbed sub-panels and a role info panel. EnterUI wires the back
 * button and both tab toggles, casts the entry data to a store id and loads the title and both
 * sub-panels from it. It then shows the upgrade tab and registers a timer callback with TimeMgr
 * under the key "ClothStorePanel". LeaveUI removes that callback and the listeners, so each
 * EnterUI must be matched by a LeaveUI.
 */
using MineNix;
using UnityEngine.UI;
using UnityEngine;
public class ClothStorePanel : UIPanelBase {
    public Button m_BackBtn;
    public GameObject m_AddTabBtn;
    public GameObject m_UpTabBtn;
    public GameObject m_SetPanel;
    public GameObject m_UpPanel;
    public GameObject m_RoleInfoPanel;
    public Text m_TitleText;

    private Toggle m_AddToggle;
    private Toggle m_UpToggle;
    private void OnStoreUpInit(int i)
    {
        // The store's Name is an int text id, which is turned into the localized title.
        int pid = Singleton<GameConfigTable2>.Instance.FindStoreById(i).Name;
        m_TitleText.text = LocalizedTextLookup.GetText(pid);
        m_UpPanel.GetComponent<ClothStoreUp>().OnStoreUpInit(i);
        m_SetPanel.GetComponent<ClothStoreDespatch>().OnClothStoreInit(i);

    }

    public override void EnterUI(object data = null)
    {
        base.EnterUI(data);
        m_BackBtn.onClick.AddListener(OnClickBack);
        m_AddToggle = m_AddTabBtn.GetComponent<Toggle>();
        m_AddToggle.onValueChanged.AddListener(On_AddTabBtn_TogValueChanged);
        m_UpToggle = m_UpTabBtn.GetComponent<Toggle>();
        m_UpToggle.onValueChanged.AddListener(On_UpTabBtn_TogValueChanged);
        // The data must be a boxed int; a null or any other type makes the cast throw.
        int index = (int)data;
        OnStoreUpInit(index);
        
        Show_Obj(m_UpTabBtn, m_UpPanel, true);

        TimeMgr.Instance().AddOneTimeObj("ClothStorePanel", 1f, Add_TimeMgr_Container_Info, true);

    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        // The key must match the one used in EnterUI, or the callback keeps running after the
        // panel leaves.
        TimeMgr.Instance().RemoveTimeObj("ClothStorePanel");
        m_BackBtn.onClick.RemoveListener(OnClickBack);
        // RemoveAllListeners also drops listeners added elsewhere, not only the ones from EnterUI.
        m_AddToggle.onValueChanged.RemoveAllListeners();
        m_UpToggle.onValueChanged.RemoveAllListeners();
    }

    private void OnClickBack()
    {
        CloseUI();
    }

    private void On_AddTabBtn_TogValueChanged(bool isOn)
    {
        Show_Obj(m_AddTabBtn, m_SetPanel, isOn);
    }

    private void On_UpTabBtn_TogValueChanged(bool isOn)
    {
        Show_Obj(m_UpTabBtn, m_UpPanel, isOn);
    }

    /// <summary>
    /// Child 1 of the tab is shown when the panel is hidden and hidden when it is shown. The tab
    /// needs at least two children, or GetChild throws.
    /// </summary>
    private void Show_Obj(GameObject m_TabObj, GameObject m_PanelObj, bool isOn)
    {
        if (isOn == true)
        {
            m_TabObj.transform.GetChild(1).gameObject.SetActive(false);
            m_PanelObj.SetActive(true);
        }
        else
        {
            m_TabObj.transform.GetChild(1).gameObject.SetActive(true);
            m_PanelObj.SetActive(false);
        }
    }

    /// <summary>
    /// Only sub-panels whose own active flag is set are refreshed.
    /// </summary>
    private void Add_TimeMgr_Container_Info(object obj)
    {
        if (m_SetPanel.activeSelf)
        {
            m_SetPanel.GetComponent<ClothStoreDespatch>().UpdateInfo();
        }
        if (m_UpPanel.activeSelf)
        {
            m_UpPanel.GetComponent<ClothStoreUp>().UpdateTime();
        }
        if (m_RoleInfoPanel.activeSelf)
        {
            m_RoleInfoPanel.GetComponent<ClothStoreRoleInfo>().UpdateRoleState();
        }
    }
}
