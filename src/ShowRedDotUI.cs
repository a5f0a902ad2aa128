/*
 * Shows the dot while the resource cache reports m_MyId's entry loaded, refreshing on enable and
 * on each SLG_UpdateRed message; on disable it unsubscribes and may release that id's entries.
 */
using MineNix;
using UnityEngine;

public class ShowRedDotUI : MonoBehaviour
{
    public int m_MyId;
    public GameObject m_DotObj;
    private ResourceCache m_ResourceCache;
    void OnEnable()
    {
        MessageManager.Instance().Register(GameEventId.SLG_UpdateRed, OnUpdateRed);
        m_ResourceCache = DataManager.Instance().GetModule<ResourceCache>();

        RefreshDot();
    }

    void OnDisable()
    {
        MessageManager.Instance().Remove(GameEventId.SLG_UpdateRed, OnUpdateRed);
        ReleaseRedEntries();
    }


    void OnUpdateRed(object data)
    {
        RefreshDot();
    }


    void RefreshDot()
    {
        bool show = m_ResourceCache.IsEntryLoaded(m_MyId);
        m_DotObj.SetActive(show);
    }


    void ReleaseRedEntries()
    {
        // Entries are released only when m_MyId's table entry has CloseType 2; any other value
        // leaves them loaded.
        if (Singleton<GameDataTable3>.Instance.FindEntry(m_MyId).CloseType == 2)
        {
            m_ResourceCache.ReleaseEntriesAndNotifyRed(m_MyId);
        }
    }
}
