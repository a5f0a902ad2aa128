/*
 * Runs timed visual effects on a player's main sprite, one per request Version.
 * StartShowSkillEffect picks the effect component by ShowType, and InitEffect starts it and arms a
 * TimeMgr timer. OnEffectTimeUp runs when that timer expires or through RemoveSkillEffect; it ends
 * the effect and restarts the first remaining effect of the same ShowType with a fresh timer. The
 * sprite fetched at start is shared by all later starts and restarts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class ShowSkillCtrl : MonoBehaviour
{
    public GameObject m_EffectNode;
    public GameObject m_ChildCtrl;
    /// <summary>
    /// Active effect components keyed by the request's Version; an entry is removed only in
    /// OnEffectTimeUp.
    /// </summary>
    private Dictionary<int, ShowEffectBase> m_AllSkillEffect = new Dictionary<int, ShowEffectBase>();
    private GameObject mobj;
    public void StartShowSkillEffect(WorkItem request)
    {
        int num = request.Entry.ShowType;
        // Refreshed on every start, so restarts in OnEffectTimeUp use the sprite from the latest
        // call.
        mobj = m_ChildCtrl.GetComponent<PlayerChildCtrl>().GetMainSpriteObj();
        switch (num)
        {
            case 1:
                InitEffect<ObjFlicker>(request);
                break;
            case 2:
                InitEffect<ShowShield>(request);
                break;
            case 3:
                InitEffect<Afterimage>(request);
                break;
            case 4:
                InitEffect<ShowXiShou>(request);
                break;
            // ShowType 0 starts no effect and arms no timer.
            case 0:
                break;
            default:
                Debug.LogError("无此类型" + num);
                break;
        }
    }
    public void RemoveSkillEffect(WorkItem request)
    {
        // Early removal takes the expiry path, so a waiting effect of the same ShowType is
        // restarted just as on timeout.
        OnEffectTimeUp(request);
    }
    private void OnEffectTimeUp(object state)
    {
        WorkItem request = (WorkItem)state;
        int nodeId = request.Version;
        int showType = request.Entry.ShowType;
        // An unknown or already-ended Version does nothing.
        if (m_AllSkillEffect.ContainsKey(nodeId))
        {
            m_AllSkillEffect[nodeId].EndShow();
            // The key matches the one built in InitEffect, e.g. Version 7 and ShowType 2 give
            // "7showType2".
            TimeMgr.Instance().RemoveTimeObj(nodeId + "showType" + showType);
            m_AllSkillEffect.Remove(nodeId);
            // The ended entry is removed before this scan, so it cannot restart itself.
            Dictionary<int, ShowEffectBase>.Enumerator enumerator = m_AllSkillEffect.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, ShowEffectBase> current = enumerator.Current;
                // Only the first match in dictionary order is restarted; any others keep waiting.
                if (current.Value.m_SkillDetail.ShowType == showType)
                {
                    current.Value.OnStartShow(mobj);
                    SkillEffectAction detail = current.Value.m_SkillDetail;
                    WorkItem next = new WorkItem
                    {
                        Version = detail.NodeId,
                        Entry = detail
                    };
                    TimeMgr.Instance().AddSkillTimeObj(detail.NodeId + "showType" + detail.ShowType, detail.ContinuedTime, OnEffectTimeUp, next);
                    break;
                }
            }
        }
    }
    private void InitEffect<T>(WorkItem request) where T : ShowEffectBase
    {
        T val;
        if (!m_AllSkillEffect.ContainsKey(request.Version))
        {
            val = gameObject.AddComponent<T>();
            val.m_SkillDetail = request.Entry;
            val.OnStartShow(mobj);
            val.m_SkillFreedType = request.Tracker;
            m_AllSkillEffect.Add(request.Version, val);
        }
        else
        {
            // On a repeated Version the component already stored for that Version is reused rather
            // than adding a second one.
            val = m_AllSkillEffect[request.Version] as T ?? gameObject.AddComponent<T>();
            val.m_SkillDetail = request.Entry;
            val.OnStartShow(mobj);
            val.m_SkillFreedType = request.Tracker;
            m_AllSkillEffect[request.Version] = val;
        }
        // Runs on both branches, so a repeated Version restarts the effect and registers a timer
        // under the same key again.
        TimeMgr.Instance().AddSkillTimeObj(string.Concat(request.Version, "showType", request.Entry.ShowType), request.Entry.ContinuedTime, OnEffectTimeUp, request);
    }
}
