/*
 * Shows or hides the sprite pieces of one segment according to its place in a run of segments, and
 * sets sprite sorting orders so border pieces draw above the pit pieces. The SuiBingObj's order is
 * passed through unchanged.
 */
using UnityEngine;

public class SuiBingKengObj : MonoBehaviour
{
    public GameObject m_LeftObj;
    public GameObject m_TopObj;
    public GameObject m_RightObj;
    public GameObject m_EndObj;
    public GameObject m_TopKeng;
    public GameObject m_MidKeng;
    public SuiBingObj m_SuiBing;
    public GameObject m_HoleObj;

    /// <summary>
    /// Lone segment: top pit with both top and end borders.
    /// </summary>
    public void OnlyOneKeng()
    {
        m_MidKeng.SetActive(false);
        m_TopKeng.SetActive(true);
        m_EndObj.SetActive(true);
        m_TopObj.SetActive(true);
    }

    /// <summary>
    /// Interior segment: middle pit, no top or end border.
    /// </summary>
    public void OnMidKeng()
    {
        m_MidKeng.SetActive(true);
        m_TopKeng.SetActive(false);
        m_EndObj.SetActive(false);
        m_TopObj.SetActive(false);
    }

    /// <summary>
    /// Middle pit with end border, no top border.
    /// </summary>
    public void OnFirstKeng()
    {
        m_MidKeng.SetActive(true);
        m_TopKeng.SetActive(false);
        m_EndObj.SetActive(true);
        m_TopObj.SetActive(false);
    }

    /// <summary>
    /// Top pit with top border, no end border.
    /// </summary>
    public void OnEndKeng()
    {
        m_MidKeng.SetActive(false);
        m_TopKeng.SetActive(true);
        m_EndObj.SetActive(false);
        m_TopObj.SetActive(true);
    }

    /// <summary>
    /// The +2 offset keeps borders above pits given the same base order, e.g. base 10 puts borders
    /// at 12 over pits at 10.
    /// </summary>
    public void SetBianOrder(int order)
    {
        m_LeftObj.GetComponent<SpriteRenderer>().sortingOrder = order + 2;
        m_TopObj.GetComponent<SpriteRenderer>().sortingOrder = order + 2;
        m_EndObj.GetComponent<SpriteRenderer>().sortingOrder = order + 2;
        m_RightObj.GetComponent<SpriteRenderer>().sortingOrder = order + 2;
    }

    public void SetKengOrder(int order)
    {
        m_MidKeng.GetComponent<SpriteRenderer>().sortingOrder = order;
        m_TopKeng.GetComponent<SpriteRenderer>().sortingOrder = order;
    }

    public void SetSuiBingOrder(int order)
    {
        m_SuiBing.SetOrder(order);
    }
}
