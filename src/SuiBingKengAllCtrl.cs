/*
 * Builds m_IceNum copies of m_KengObj under this transform at Start, assigning each a role and
 * sort orders by its position in the row. Each public start method sets the PolygonCollider2D,
 * resets m_NextKeng and m_TimeNum, then starts a coroutine. ShowNextKeng shows one copy and
 * reschedules itself, each time with a delay shorter by m_DecreasingNum, until the list ends.
 * OnDisable re-enables the collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

public class SuiBingKengAllCtrl : ScenesItemBase
{
    [LabelText("碎裂时间")]
    public float m_LoopTime = 0.2f;
    [LabelText("冰块数量")]
    public int m_IceNum = 1;
    [LabelText("递减时间值")]
    public float m_DecreasingNum = 0.1f;

    public GameObject m_KengObj;
    public GameObject m_KengColider;
    List<GameObject> m_KengList;
    int m_NextKeng = 0;
    float  m_TimeNum;
    // Start is called before the first frame update
    void Start()
    {
        CreateKengs();
    }
    void CreateKengs()
    {
        // Step between copies; with m_IceNum 3 they sit at (0,0), (1.29,1.88), (2.58,3.76). The
        // step is added only when there is more than one copy.
        Vector2 pos = new Vector2(1.29f, 1.88f);
        Vector2 chengyi = Vector3.zero;
        m_KengList = new List<GameObject>();
        // Counts down, so the first copy created has i == m_IceNum and gets the first role, and
        // the last has i == 1.
        for (int i = m_IceNum; i > 0; i--)
        {
            GameObject kengItem = GameObject.Instantiate(m_KengObj, transform);
            kengItem.SetActive(true);
            SuiBingKengObj bingKeng = kengItem.GetComponent<SuiBingKengObj>();
            bingKeng.transform.localPosition = chengyi;
            if (m_IceNum == 1)
            {
                bingKeng.OnlyOneKeng();
            }
            else
            {
                if (i == m_IceNum)
                {
                    bingKeng.OnFirstKeng();
                }
                else if (i == 1)
                {
                    bingKeng.OnEndKeng();
                }
                else
                {
                    bingKeng.OnMidKeng();
                }
                chengyi += pos;
            }
            m_KengList.Add(kengItem);
            // With m_IceNum 3, the three setters get 3/6/9, 2/5/8 and 1/4/7, so each setter's
            // values fall in their own band.
            bingKeng.SetKengOrder(i);
            bingKeng.SetSuiBingOrder(m_IceNum + i);
            bingKeng.SetBianOrder(2 * m_IceNum + i);
        }
    }
    /// <summary>
    /// 碎冰效果开始
    /// </summary>
    public void OnStartAn()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        m_NextKeng = 0;
        m_TimeNum = m_LoopTime;
        // The first copy waits the full m_LoopTime; with defaults 0.2 and 0.1, later delays are
        // 0.1, 0.0, -0.1 and so on.
        StartCoroutine(IENGetKengInterval(m_TimeNum));
    }
    public void RestartRevealSequence()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        m_NextKeng = 0;
        m_TimeNum = m_LoopTime;
        // IENGetKengNow shows the first copy at once; the following ones use the shrinking delays.
        StartCoroutine(IENGetKengNow());
    }
    public void RestartCollapseSequence()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        m_NextKeng = 0;
        m_TimeNum = m_LoopTime;
        StartCoroutine(IENGetKengNow());
    }
    public void RestartRevealLoop()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        m_NextKeng = 0;
        m_TimeNum = m_LoopTime;
        StartCoroutine(IENGetKengNow());
    }
    public void StartCollapseImmediate()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        m_NextKeng = 0;
        m_TimeNum = m_LoopTime;
        StartCoroutine(IENGetKengNow());
    }
    public void StartCollapseFromSecond()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        // Skips index 0 and starts with the second copy.
        m_NextKeng = 1;
        m_TimeNum = m_LoopTime;
        StartCoroutine(IENGetKengNow());
    }
    public void StartRevealImmediate()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        m_NextKeng = 0;
        m_TimeNum = m_LoopTime;
        StartCoroutine(IENGetKengNow());
    }
    IEnumerator IENGetKengInterval(float _time)
    {
        yield return new WaitForSeconds(_time);
        ShowNextKeng();
    }
    IEnumerator IENGetKengNow()
    {
        ShowNextKeng();
        yield break;
    }
    void ShowNextKeng()
    {
        // Needs m_NextKeng below m_KengList.Count.
        SuiBingKengObj ki = m_KengList[m_NextKeng].GetComponent<SuiBingKengObj>();
        ki.m_SuiBing.GetComponent<SuiBingObj>().ShowAntor();
        ki.m_HoleObj.SetActive(true);

        m_NextKeng++;
        // Lowered after every copy, even the last, though it is reset before the next sequence.
        m_TimeNum -= m_DecreasingNum;
        if (m_NextKeng < m_KengList.Count)
        {
            StartCoroutine(IENGetKengInterval(m_TimeNum));
        }
    }
    void OnDisable()
    {
        this.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        // m_NextKeng > 0 means at least one copy was shown; only the hole of the most recent one
        // is hidden.
        if (this.m_KengList != null && this.m_NextKeng > 0)
        {
            this.m_KengList[this.m_NextKeng - 1].GetComponent<SuiBingKengObj>().m_HoleObj.SetActive(false);
        }
    }
}
