/*
 * Builds a horizontally paged chapter list. OnScrollInit creates one info object and one indicator
 * toggle per chapter, gives each page an evenly spaced normalized scroll position, then selects
 * the page of the previous chapter. Up/down clicks and drag ends all change the shared m_Index,
 * and UpdateUI turns it into m_TargetValue and sets which buttons are shown. Whenever no drag is
 * in progress, Update eases the ScrollRect toward m_TargetValue. OnScrollInit must run before any
 * click or drag, because those read the lists it creates.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using UnityEngine.EventSystems;

public class ChapterScroll : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public Toggle m_TogglePrefab;
    public ToggleGroup m_ToggleGroup;
    public ScrollRect m_MainScroll;
    public GameObject m_InfoObj;
    public Button m_UpBtn;
    public Button m_DownBtn;

    public ChapterLeftRightRedObj m_LeftRightObj;//红点管理

    /// <summary>
    /// Maps a chapter Id to its page index, in the order the input dictionary enumerates its
    /// values. Dictionary.Add throws on a duplicate Id.
    /// </summary>
    private Dictionary<int, int> m_UnLockCache;

    private List<Toggle> m_GroupToggles;//开关
    /// <summary>
    /// One value per page, from 0 for the first page up to 1 for the last.
    /// </summary>
    private List<float> m_ScrollValues;//滑动值

    private float m_TargetValue = 0;
    private bool m_IsDrag;
    private float m_BeginDragX = 0;//开始拖拽时x的坐标位置
    private int m_Index = 0;

    /// <summary>
    /// This is multiplied by Time.deltaTime in the Lerp. At 60 fps each frame closes about a sixth
    /// (10/60) of the remaining distance to the target.
    /// </summary>
    private readonly float m_Speed = 10;//速度

    public void OnScrollInit(Dictionary<int, ChapterData> dict)
    {
        m_GroupToggles = new List<Toggle>();

        CheckInitData(dict);


        for (int i = 0; i < m_ScrollValues.Count; i++)
        {
            AddToggles();
        }
        int chapterId = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().PreviousChapter;//设置下标

        Debug.Log("++++++++++++++当前关卡ID=" + chapterId);

        InitSelect(chapterId);
    }

    void CheckInitData(Dictionary<int, ChapterData> dict)
    {
        m_UnLockCache = new Dictionary<int, int>();

        m_ScrollValues = new List<float>();
        // Despite its name, this holds the number of chapters, not an Id.
        int chapterId = dict.Count;

        List<ChapterData> cfgs = dict.Values.ToList();
        if (chapterId != 0)
        {
            m_UpBtn.gameObject.SetActive(true);
            m_DownBtn.gameObject.SetActive(true);

            m_ScrollValues.Clear();
            for (int i = 0; i < chapterId; i++)
            {
                float value = 0f;
                // With a single chapter the divisor would be zero, so that page stays at 0. With 5
                // chapters the values are 0, 0.25, 0.5, 0.75 and 1.
                if (chapterId != 1)
                {
                    value = i / (float)(chapterId - 1);//得到每个item的滑动值
                }

                m_ScrollValues.Add(value);//添加滑动的值
            }
            //调整Content的宽度
            m_MainScroll.content.GetComponent<GridLayoutGroup>().constraintCount = chapterId;

            //设置
            int cid = 0;

            // Read once here and passed to every chapter object in the loop below.
            int lastChapterId = GetUnlockLastChapterId();

            foreach (ChapterData config in cfgs)
            {

                GameObject obj = GameObject.Instantiate(m_InfoObj, m_MainScroll.content);

                //创建章节按钮
                obj.GetComponent<ChapterUIObj>().OnChapterInit(config.Id, lastChapterId);
                obj.SetActive(true);
                // cid follows the same order as the m_ScrollValues entries, so a chapter's page
                // index matches its scroll position.
                m_UnLockCache.Add(config.Id, cid);
                cid += 1;
            }

        }
        else
        {
            m_UpBtn.gameObject.SetActive(false);
            m_DownBtn.gameObject.SetActive(false);
        }
    }

    void AddToggles()
    {
        // The number of toggles created equals m_ScrollValues.Count, and UpdateUI uses that count
        // to find the last page.
        Toggle toggle = Instantiate(m_TogglePrefab);
        toggle.gameObject.SetActive(true);
        toggle.transform.SetParent(m_ToggleGroup.transform);
        toggle.transform.localScale = Vector3.one;

        toggle.transform.localPosition = Vector3.zero;

        m_GroupToggles.Add(toggle);


    }

    void InitSelect(int _showChapterId)//设置跳转的章节
    {
        int _selectIndex = 0;
        // An Id that is not in the cache falls back to the first page.
        if (m_UnLockCache.ContainsKey(_showChapterId))
        {
            _selectIndex = m_UnLockCache[_showChapterId];//指定的章节
        }
        else
        {
            _selectIndex = 0;
        }
        Debug.Log("++++++++++++++index=" + _selectIndex);

        OnSetIndex(_selectIndex);
    }

    private void OnEnable()
    {
        //为btn添加事件
        m_UpBtn.onClick.AddListener(OnUpBtnClick);
        m_DownBtn.onClick.AddListener(OnDownBtnClick);
    }

    private void OnDisable()
    {
        m_UpBtn.onClick.RemoveListener(OnUpBtnClick);
        m_DownBtn.onClick.RemoveListener(OnDownBtnClick);
    }

    private void OnUpBtnClick()
    {
        // The index is not clamped here. UpdateUI hides the up button on the first page and the
        // down button on the last, which keeps clicks inside the list.
        m_Index--;
        OnSetIndex(m_ScrollValues.Count, m_Index);
        UpdateUI();
    }

    private void OnDownBtnClick()
    {
        m_Index++;
        OnSetIndex(m_ScrollValues.Count, m_Index);
        UpdateUI();
    }

    /// <summary>
    /// 设置当前选中的关卡
    /// </summary>
    /// <param name="itemCount">内容数</param>
    /// <param name="index">选中下标</param>
    private void OnSetIndex(int itemCount, int index)
    {
        // Only an empty list is filtered out. The index itself is not range-checked.
        if (itemCount > 0)
        {
            OnSetIndex(index);
        }
    }

    private void OnSetIndex(int index)
    {
        m_Index = index;

        UpdateUI();
    }

    private void UpdateUI()
    {
        // Throws if m_Index is outside 0..Count-1.
        m_TargetValue = m_ScrollValues[m_Index];

        m_UpBtn.gameObject.SetActive(true);
        m_DownBtn.gameObject.SetActive(true);

        if (m_Index == 0)
        {
            m_UpBtn.gameObject.SetActive(false);
        }

        if (m_Index == m_GroupToggles.Count - 1)
        {
            m_DownBtn.gameObject.SetActive(false);
        }

        m_LeftRightObj.UpdateShowRed();//红点更新
    }

    private void Update()//处理滑动中的位置切换
    {
        if (m_MainScroll.content.childCount > 0)
        {
            // While dragging, the ScrollRect follows the pointer freely. Once the drag ends, the
            // position eases back to the chosen page.
            if (!m_IsDrag)
            {   //m_MainScroll.horizontalNormalizedPosition取值范围从0-1
                m_MainScroll.horizontalNormalizedPosition = Mathf.Lerp(m_MainScroll.horizontalNormalizedPosition, m_TargetValue, Time.deltaTime * m_Speed);
            }
        }
        else
        {
            // With no content children, horizontal scrolling is turned off.
            m_MainScroll.horizontal = false;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        m_IsDrag = false;

        if (eventData != null)
        {
            // After this subtraction the field holds start x minus end x, in screen pixels.
            // Starting at 500 and ending at 800 gives -300: past the 200 threshold, so the page
            // moves back by one unless it is already the first page. Starting at 800 and ending at
            // 500 gives 300, which moves forward one page. A 150-pixel drag in either direction
            // keeps the same page.
            m_BeginDragX -= eventData.position.x;//判断鼠标拖动方向
        }
        if (m_BeginDragX < 0)
        {
            if (m_Index != 0)
            {
                m_BeginDragX = Mathf.Abs(m_BeginDragX);

                if (m_BeginDragX > 200)
                {
                    m_Index--;
                }

            }
        }
        else//右
        {
            if (m_Index != m_ScrollValues.Count - 1)
            {
                m_BeginDragX = Mathf.Abs(m_BeginDragX);

                if (m_BeginDragX > 200)
                {
                    m_Index += 1;

                }
            }
        }

        OnSetIndex(m_ScrollValues.Count, m_Index);

        UpdateUI();

    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        m_BeginDragX = eventData.position.x;
        m_IsDrag = true;
    }

    private int GetUnlockLastChapterId()//获取当前解锁最后章节
    {
        // Gives 0 when the field read from the first config lookup is 0. Otherwise it returns a
        // field from a second lookup keyed by that value.
        int stageId = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<ChapterProgressManager>().MBMILJOAMEF();

        int lastId = Singleton<ConfigTable9>.Instance.FJFKNMOEOHK(stageId).PFHAHHHBAMK;
        return lastId == 0 ? 0 : Singleton<ConfigTable9>.Instance.FJFKNMOEOHK(lastId).MDOLGJGCMLP;
    }

    #region 新手引导
    /// <summary>
    /// Returns -1 when the unlocked chapter has no page. This method needs m_UnLockCache, so it can
    /// only be used after OnScrollInit.
    /// </summary>
    public int GetUnlockIndex()
    {
        int showChapterId = GetUnlockLastChapterId();

        //m_UnLockCache去匹配showChapterId（ID）找到下标
        if (m_UnLockCache.ContainsKey(showChapterId))
        {
            return m_UnLockCache[showChapterId];
        }

        return -1;
    }
    public int GetNowIndex()
    {
        return m_Index;
    }
    #endregion
}
