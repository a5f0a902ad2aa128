/*
 * When enabled, fetches the active game settings through the data manager, then hides the tap
 * object if one is assigned.
 */
using UnityEngine;
using MineNix;

public class MainCityTempCtrlShow : MonoBehaviour
{
    public GameObject m_RateObj;

    public GameObject m_PanningObj;

    public GameObject m_AcceleraObj;

    private GameObject m_TapObj;

    private void OnEnable()
    {
        SetReduUnlockObj();
    }

    private void SetReduUnlockObj()
    {
        _ = ManagerBase<DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings;
        if (m_TapObj != null)
        {
            m_TapObj.SetActive(false);
        }
    }
}
