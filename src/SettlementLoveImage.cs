/*
 * Reveals a heart and then a number on a timed sequence and reports back through a callback.
 * LoveInit hides both, then chains 0.3-second waits: heart, then number, then the stored finish
 * callback. Showing the number totals the battle counters, counts the text up to that total and
 * adds that many of one item. OnShowAll skips the waits and shows everything at once.
 */
using Sirenix.OdinInspector;
using System.Collections;
using UnityEngine;

public class SettlementLoveImage : MonoBehaviour
{
    public GameObject m_HeartObj;
    public GameObject m_NumberObj;

    private System.Action m_OnFinish;

    private void ShowNumber()
    {
        m_NumberObj.SetActive(true);
        RefreshLoveNumber();
        StartCoroutine(WaitAndRun(0.3f, Finish));
    }
    private void Finish()
    {
        m_OnFinish();
    }
    private void RefreshLoveNumber()
    {
        FriendsSystem friendsSystem = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>();
        var counters = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>().Counters;
        int num = 0;
        // Sums every counter value; counters 2 and 3 give 5, and no counters give 0.
        foreach (var item in counters)
        {
            num += item.Value;
        }
        UnityEngine.UI.Text text = m_NumberObj.GetComponent<UnityEngine.UI.Text>();
        // Counts from 0 to the total over one second, shown as "+5" for 5.
        m_NumberObj.GetComponent<CountingNumber>().OnChangeNumInit(0, num, 1f, text, "+{0}");
        MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<ItemStockController>().AddItemCount(4400011, num);
    }
    public void OnShowAll()
    {
        // Stopping the coroutines keeps the pending timed steps from running again after the
        // instant reveal.
        StopAllCoroutines();
        m_HeartObj.SetActive(true);
        m_NumberObj.SetActive(true);
        RefreshLoveNumber();
        m_OnFinish();
    }
    private IEnumerator WaitAndRun(float time, System.Action onFinish)
    {
        yield return new WaitForSeconds(time);
        onFinish();
    }
    public void LoveInit(System.Action onFinish)
    {
        m_HeartObj.SetActive(false);
        m_NumberObj.SetActive(false);
        // Both reveal paths invoke this callback, so LoveInit must run before OnShowAll.
        m_OnFinish = onFinish;
        StartCoroutine(WaitAndRun(0.3f, ShowHeart));
    }
    private void ShowHeart()
    {
        m_HeartObj.SetActive(true);
        StartCoroutine(WaitAndRun(0.3f, ShowNumber));
    }
}
