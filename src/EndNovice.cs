/*
 * Shows the end-of-tutorial results: OnNoviceInit activates the panel, totals the battle module's
 * Counters into item 4400011 and credits the battle's Gold to the player, animating both from 0.
 * The quit button ends game time, advances the guide session and switches to the SLG state behind
 * a white loading panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;
public class EndNovice : MonoBehaviour
{
    public Text m_LoveText;
    public Text m_MoneyText;
    public Button m_QuiteBtn;


    private void OnQuitClick()
    {
        ManagerBase<TimeMgr>.Instance().OnGameOver();

        ManagerBase<DataManager>.Instance().GetModule<NoviceGuideController>().AdvanceCurrentSession();

        ManagerBase<ChangeState>.Instance().OnChangeState(GameState.SLGState);
        ManagerBase<UIManager>.Instance().ShowUI(PanelType.WhiteLoadPanel);
    }

    private void RefreshLove()
    {
        Dictionary<int, int> _DataDictionaryList = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().Counters;
        int _tempBase = 0;
        // Every counter value is added regardless of key; an empty dictionary yields 0, which is
        // still displayed and added.
        foreach (KeyValuePair<int, int> _pair in _DataDictionaryList)
        {
            _tempBase += _pair.Value;
        }
        m_LoveText.GetComponent<CountingNumber>().OnChangeNumInit(0, _tempBase, 1.0f, m_LoveText, "+{0}");
        ManagerBase<DataManager>.Instance().GetModule<ItemStockController>().AddItemCount(4400011, _tempBase);
    }

    void Start()
    {
        // Paired with the removal in OnDestroy so the button holds no handler after destruction.
        m_QuiteBtn.onClick.AddListener(OnQuitClick);

    }

    void OnDestroy()
    {
        m_QuiteBtn.onClick.RemoveListener(OnQuitClick);
    }

    public void OnNoviceInit()
    {
        gameObject.SetActive(true);
        RefreshLove();
        RefreshMoney();
    }

    private void RefreshMoney()
    {
        int _id = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().Gold;
        ManagerBase<DataManager>.Instance().GetModule<PlayerController>().AddGoldAchieveSecond(_id);
        m_MoneyText.GetComponent<CountingNumber>().OnChangeNumInit(0, _id, 1.0f, m_MoneyText, "+{0}");
    }
}
