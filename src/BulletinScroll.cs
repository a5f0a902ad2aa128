/*
 * Pages a horizontal ScrollRect through one card per summary, with one toggle per page as an
 * indicator and up/down buttons to step between pages. OnScrollInit builds the cards in ascending
 * Age order, gives each page an evenly spaced normalized position, creates the toggles, then calls
 * BtnClick to select the current page. Drags and button clicks change PageIndex, and BtnClick
 * stores that page's position in random. Update eases the scroll toward random every frame unless
 * a drag is in progress. OnScrollInit must run before any drag or button event, because it creates
 * both lists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
public class BulletinScroll:MonoBehaviour,IBeginDragHandler,IEndDragHandler
{
    public Toggle m_TogglePrefab;
    public ToggleGroup m_ToggleGroup;
    public ScrollRect m_MainScroll;
    public GameObject m_InfoObj;
    public Button m_UpBtn;
    public Button m_DownBtn;

    List<Toggle> whateverright;
    List<float> MainGridPosition;
    /// <summary>
    /// Target horizontal normalized position that Update eases toward.
    /// </summary>
    float random;
    bool checkdragging;
    /// <summary>
    /// Holds the pointer x at drag start, then start minus end once the drag ends.
    /// </summary>
    float totalswype;
    int PageIndex;

    readonly float speed = 10;

    void PageChange(int totalPageCount,int currentPageindex)
    {
        // With no pages there is no toggle to switch on.
        if (totalPageCount>0)
            whateverright[currentPageindex].isOn = true;
    }
    void CreateToggle()
    {
        Toggle fade = Instantiate(m_TogglePrefab);
        fade.gameObject.SetActive(true);
        fade.transform.SetParent(m_ToggleGroup.transform);
        fade.transform.localScale = Vector3.one;
        fade.transform.localPosition = Vector3.zero;
        whateverright.Add(fade);
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        totalswype = eventData.position.x;
        checkdragging = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        checkdragging = false;
        // Start 500 and end 200 give 300, which is above 200, so the next page is shown. A
        // rightward drag gives a negative value and shows the previous page. Neither happens at
        // the matching end page.
        if (eventData != null) { totalswype -= eventData.position.x; }
        if (totalswype < 0)
        {
            if (PageIndex != 0)
            {
                totalswype = Mathf.Abs(totalswype);
                if (totalswype > 200f)
                {
                    PageIndex -= 1;
                }
            }
        }
        else if (PageIndex != MainGridPosition.Count - 1)
        {
            totalswype = Mathf.Abs(totalswype);
            if (totalswype > 200f)
            {
                PageIndex += 1;
            }
        }
        // Always runs, so a short drag still snaps back to the current page.
        BtnClick();
    }
    void BtnClickAA()
    {
        // BtnClick hides the up button on the first page.
        PageIndex -= 1;
        BtnClick();
    }
    void BtnClickBB()
    {
        PageIndex += 1;
        BtnClick();
    }
    void BtnClick()
    {
        if (MainGridPosition.Count == 0)
            return;
        random = MainGridPosition[PageIndex];
        PageChange(MainGridPosition.Count, PageIndex);

        m_UpBtn.gameObject.SetActive(true);
        m_DownBtn.gameObject.SetActive(true);

        if (PageIndex == 0)
        {
            m_UpBtn.gameObject.SetActive(false);
        }
        // After OnScrollInit the toggle count equals the page count.
        if (PageIndex == whateverright.Count - 1)
        {
            m_DownBtn.gameObject.SetActive(false);
        }
    }
    public void OnScrollInit(Dictionary<int, PersonSummary> pageData)
    {
        whateverright = new List<Toggle>();
        OnScrollPage(pageData);
        for (int i = 0; i < MainGridPosition.Count; i++) { CreateToggle(); }
        PageChange(MainGridPosition.Count, PageIndex);
        BtnClick();
    }

    void OnEnable()
    {
        // Listeners added here are removed in OnDisable, so re-enabling does not register them
        // twice.
        m_UpBtn.onClick.AddListener(BtnClickAA);
        m_DownBtn.onClick.AddListener(BtnClickBB);
    }

    void OnDisable()
    {
        m_UpBtn.onClick.RemoveListener(BtnClickAA);
        m_DownBtn.onClick.RemoveListener(BtnClickBB);
    }

    void OnScrollPage(Dictionary<int, PersonSummary> pageData)
    {
        MainGridPosition = new List<float>();
        int length = pageData.Count;
        List<PersonSummary> summaries = pageData.Values.ToList();
        // Cards are created in this order, so page i shows the i-th youngest person.
        summaries.Sort(new CountComparer());

        if (length != 0)
        {
            m_UpBtn.gameObject.SetActive(true);
            m_DownBtn.gameObject.SetActive(true);

            MainGridPosition.Clear();

            for (int i = 0; i < length; i++)
            {
                float divi = 0f;

                if (length != 1)
                {
                    // With 4 pages the positions are 0, 1/3, 2/3 and 1. A single page keeps 0,
                    // which avoids dividing by zero.
                    divi = (float)i / (float)(length - 1);
                }
                MainGridPosition.Add(divi);
            }
            m_MainScroll.content.GetComponent<GridLayoutGroup>().constraintCount = length;

            foreach (PersonSummary item in summaries)
            {
                GameObject fade = Instantiate(m_InfoObj, m_MainScroll.content);

                fade.GetComponent<BulletinOneObj>().InfoInit(item.Name, item.Title);
                fade.SetActive(true);
            }
        }
        else
        {
            m_UpBtn.gameObject.SetActive(false);
            m_DownBtn.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        if (m_MainScroll.content.childCount > 0)
        {
            if (!checkdragging)
            {
                // Each frame closes about deltaTime times 10 of the remaining gap. At 60 fps that
                // is about a sixth of it.
                m_MainScroll.horizontalNormalizedPosition = Mathf.Lerp(
                    m_MainScroll.horizontalNormalizedPosition, random, Time.deltaTime * speed);
            }
        }
        else
        {
            // With no cards, horizontal dragging is turned off.
            m_MainScroll.horizontal = false;
        }
    }

    private class CountComparer : IComparer<PersonSummary>
    {

        public int Compare(PersonSummary x, PersonSummary y)
        {
            // A negative result puts the younger person first.
            return x.Age - y.Age;
        }
    }
}
