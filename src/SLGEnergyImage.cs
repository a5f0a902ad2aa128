/*
 * Shows current energy against IIGEJMHDFNH as "current/IIGEJMHDFNH" text, refreshed on each energy
 * update message while enabled, with a button that adds 10 energy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class SLGEnergyImage : MonoBehaviour
{
    public Text m_EnergyText;
    public Button m_EnergyAddBtn;
    private PlayerController m_PlayerController;

    public void OnUpdateGold(object data)
    {
        m_EnergyText.text = this.m_PlayerController.GetEnergyValue() + "/" + this.m_PlayerController.Data.IIGEJMHDFNH;
    }
    private void OnEnergyAddClick()
    {
        m_PlayerController.AddEnergyCapped(10);
    }
    private void OnEnable()
    {
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_EnergyUpdate, OnUpdateGold);
        m_EnergyAddBtn.onClick.AddListener(OnEnergyAddClick);
        // The button is hidden unless KFCILHOLPHA is set.
        if (!ManagerLocator.ActiveGameManager.KFCILHOLPHA)
        {
            m_EnergyAddBtn.gameObject.SetActive(false);
        }
        m_PlayerController = ManagerLocator.DataStore.GetModule<PlayerController>();
        // Fills the text once on enable; this must come after the lookup above, since OnUpdateGold
        // reads m_PlayerController.
        OnUpdateGold(null);
    }
    private void OnDisable()
    {
        // Unhooking both handlers keeps re-enables from stacking duplicate listeners.
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Data_EnergyUpdate, OnUpdateGold);
        m_EnergyAddBtn.onClick.RemoveListener(OnEnergyAddClick);
    }
}
