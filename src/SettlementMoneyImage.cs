/*
 * Plays a timed gold reveal for a level settlement. MoneyInit fetches the data modules and hides
 * both objects, then 0.3-second delays chain ShowMoney, ShowNumber, WaitAndEnd and the end
 * callback. Showing the number, doubling and skipping all go through UpdateData, which credits the
 * player and restarts the counter. MoneyInit must run first, since every later step uses the
 * modules it stores.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

/// <summary>
/// 沉浸图片的框 ，做*2效果
/// </summary>
public class SettlementMoneyImage : MonoBehaviour
{
    /// <summary>
    /// 金币图片
    /// </summary>
    public GameObject m_MoneyObj;
    public GameObject m_NumberObj;
    public Button m_DoubleBtn;
    private Action END;
    /// <summary>
    /// cur is the total now shown and pre the total before the last change; UpdateData credits
    /// their difference.
    /// </summary>
    private int cur;
    private int pre;
    private BattleUnit _battleUnit;
    private ChapterProgressManager _chapterProgress;
    private PlayerController _playerController;

    void InvokeEnd()
    {
        END();
    }

    /// <summary>
    /// Runs the callback after the given seconds; stopping all coroutines cancels it.
    /// </summary>
    IEnumerator Delay(float _time,Action _end)
    {
        yield return new WaitForSeconds(_time);
        _end();
    }

    /// <summary>
    /// 关卡结算初始化金币
    /// </summary>
    public void MoneyInit(Action END)
    {
        _battleUnit = DataManager.Instance().GetModule<BattleUnit>();
        _chapterProgress = DataManager.Instance().GetModule<ChapterProgressManager>();
        _playerController = DataManager.Instance().GetModule<PlayerController>();
        m_MoneyObj.SetActive(false);
        m_NumberObj.SetActive(false);
        this.END = END;
        StartCoroutine(Delay(0.3f, ShowMoney));
    }

    private void OnEnable()
    {
        // Added on enable and removed on disable, so re-enabling never registers the handler
        // twice.
        m_DoubleBtn.onClick.AddListener(OnDoubleClick);
    }

    void OnDoubleClick()
    {
        pre = cur;
        // With cur at 50, pre becomes 50 and cur 100.
        cur *= 2;
        UpdateData();
    }

    private void OnDisable()
    {
        m_DoubleBtn.onClick.RemoveListener(OnDoubleClick);
    }

    void WaitAndEnd()
    {
        StartCoroutine(Delay(0.3f, InvokeEnd));
    }

    /// <summary>
    /// 显示金币
    /// </summary>
    void ShowNumber()
    {
        m_NumberObj.SetActive(true);
        pre = 0;
        cur = _battleUnit.Gold;
        UpdateData();
        StartCoroutine(Delay(0.3f, WaitAndEnd));
    }

    void ShowMoney()
    {
        m_MoneyObj.SetActive(true);

        StartCoroutine(Delay(0.3f, ShowNumber));
    }
    /// <summary>
    /// 关卡结算显示金币  跳过
    /// </summary>
    public void OnShowAll()
    {
        // Cancels any pending Delay so the end callback is not invoked again after this call.
        StopAllCoroutines();
        m_MoneyObj.SetActive(true);
        m_NumberObj.SetActive(true);

        pre = 0;
        cur = _battleUnit.Gold;
        UpdateData();
        END();
    }


    /// <summary>
    /// 初始化金币 (数字累计效果)
    /// </summary>
    public void UpdateData()
    {
        int temp = cur - pre;
        // Each call credits what the count adds. So for Gold 50, ShowNumber credits 50 and a
        // later double another 50.
        _playerController.AddGoldFromAchieve(temp);
        Text text = m_NumberObj.GetComponent<Text>();
        Debug.Log("金币=" + cur);
        // Hands the counter the old and new totals, 1f and a "+{0}" format for the text.
        m_NumberObj.GetComponent<CountingNumber>().OnChangeNumInit(pre, cur, 1f, text, "+{0}");
    }
}
