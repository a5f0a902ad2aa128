/*
 * Shows the player's gold in a UI text and keeps it current while the object is enabled by
 * re-reading it from the player data module on each gold-update event. Enabling also wires a
 * button that passes 1000 to AddGoldAchieveSecond.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;


public class SLGGoldImage : MonoBehaviour
{
    public Button m_GoldAddBtn;
    public Text m_GoldText;

    private void OnGoldAddClicked()
    {
        UIManager.Instance().ShowTip(LocalizedTextLookup.GetText(111));
        DataManager.Instance().GetModule<PlayerController>().AddGoldAchieveSecond(1000);
    }

    private void OnEnable()
    {
        MineNix.ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Data_GoldUpdate,
            RefreshGoldText);
        m_GoldAddBtn.onClick.AddListener(OnGoldAddClicked);
        if (!ManagerLocator.ActiveGameManager.Enabled)
        {
            m_GoldAddBtn.gameObject.SetActive(false);
        }

        // Fills the text at once rather than waiting for the next event; the argument is unused.
        RefreshGoldText(null);
    }

    void OnDisable()
    {
        // Mirrors the registrations in OnEnable so repeated enable cycles don't stack duplicate
        // handlers.
        MineNix.ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Data_GoldUpdate,
            RefreshGoldText);
        m_GoldAddBtn.onClick.RemoveListener(OnGoldAddClicked);
    }

    private void RefreshGoldText(object data)
    {
        m_GoldText.text = MineNix.ManagerBase<DataManager>.Instance()
            .GetModule<PlayerController>().GetGold() + "";
    }
}
