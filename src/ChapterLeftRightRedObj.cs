/*
 * Shows a red dot on the left or right of a chapter scroll, pointing toward the chapter that can
 * be unlocked, but only once a fixed level entry reports as loaded. UpdateShowRed reads the module
 * cached in OnEnable, so it must run after enabling.
 */
using UnityEngine;
using MineNix;

public class ChapterLeftRightRedObj : MonoBehaviour
{
    //左侧的红点物体.
    public GameObject m_LeftRedObj;
    //右侧的红点物体.
    public GameObject m_RightRedObj;
    //章节Scroll.
    public ChapterScroll m_ChapterScroll;
    //玩家数据模块.
    private ResourceCache apDataMgr;
    //是否通关.
    private bool m_IsPassLevel;
    //关卡的Id.
    private readonly int m_LevelId = 9000105;

    //激活时获取数据模块.
    private void OnEnable()
    {
        apDataMgr = ManagerBase<DataManager>.Instance().GetModule<ResourceCache>();
    }

    //更新显示红点的情况.
    public void UpdateShowRed()
	{
        m_IsPassLevel = apDataMgr.IsEntryLoaded(m_LevelId);
        //关卡通关
        if (m_IsPassLevel)
        {
            //当前正在显示的章节.
            int nowShowIndex = m_ChapterScroll.GetNowIndex();
            //可以解锁章节的下标.
            int nowUnlockIndex = m_ChapterScroll.GetUnlockIndex();

            // -1 means no unlockable chapter, and returning here leaves both dots in their
            // previous state.
            if (nowUnlockIndex == -1)
            {
                return;
            }

            // Clear both first so at most one side shows; equal indices show neither.
            m_LeftRedObj.SetActive(false);
            m_RightRedObj.SetActive(false);

            // Example: showing index 3 with unlock index 1 lights the left dot.
            if (nowShowIndex > nowUnlockIndex)
            {
                m_LeftRedObj.SetActive(true);
            }

            if (nowShowIndex < nowUnlockIndex)
            {
                m_RightRedObj.SetActive(true);
            }

            return;
        }
        // When the level is not passed, both dots stay hidden.
        m_LeftRedObj.SetActive(false);
        m_RightRedObj.SetActive(false);
    }
}
