/*
 * Drives a stamina bar. While enabled it listens for state-progress messages and sets the bar's
 * fill from each message's Level. It recolors the bar and swaps the icon only when Count differs
 * from the last applied value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;
using UnityEngine.EventSystems;

public class PhysicalCtrl : MonoBehaviour
{
    public Image m_ColorImage;
    public Image m_PhysicalImage;
    public List<Sprite> m_PhysicalList;

    /// <summary>
    /// Last applied stage. A Count of 0 never triggers a recolor because it matches this start
    /// value.
    /// </summary>
    private int switchInit = 0;

    /// <summary>
    /// 添加监听
    /// </summary>
    private void OnEnable()
    {
        // Paired with Remove in OnDisable, so the handler is registered only while the object is
        // enabled.
        ManagerBase<MessageManager>.Instance().Register
            (GameEventId.Event_Game_StateProgress, OnStateProgress);
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    private void OnDisable()
    {
        ManagerBase<MessageManager>.Instance().Remove
          (GameEventId.Event_Game_StateProgress, OnStateProgress);
    }

    /// <summary>
    /// 体力进度变化
    /// </summary>
    private void OnStateProgress(object data)
    {
        Reading ev = (Reading)data;
        // For example, Count 2 followed by 2 again updates only the fill.
        if (switchInit != ev.Count)
        {
            switchInit = ev.Count;
            SetPhysicalState(switchInit);
        }
        SetFillAmount(ev.Level);
    }

    /// <summary>
    /// 修改进度条
    /// </summary>
    private void SetFillAmount(float fillAmount)
    {
        m_ColorImage.fillAmount = fillAmount;
    }

    /// <summary>
    /// 根据体力阶段修改颜色和图标
    /// </summary>
    private void SetPhysicalState(int state)
    {
        switch (state)
        {
            case 1:
                m_ColorImage.color = Color.green;
                break;
            case 2:
                Color aaaa;
                ColorUtility.TryParseHtmlString("#FAEF14", out aaaa);
                m_ColorImage.color = aaaa;
                break;
            case 3:
                m_ColorImage.color = Color.red;
                break;
        }
        // Alpha is forced to 0.5 whatever the switch picked. A state outside 1 to 3 keeps the
        // previous RGB.
        var color = m_ColorImage.color;
        color = new Color(color.r, color.g, color.b, 0.5f);
        m_ColorImage.color = color;
        // Stages are 1-based: state 1 uses list index 0.
        m_PhysicalImage.sprite = m_PhysicalList[state - 1];
    }
}
