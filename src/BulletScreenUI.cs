/*
 * Shows scrolling on-screen messages in three lanes. When the game settings enable it,
 * OnStartBullet marks every lane free and subscribes OnBulletMsg to an event. Each event id pulls
 * its list of strings from the message library and queues them. ShowQueueMsg gives the oldest
 * queued message to a free lane, and that lane stays busy until its moving text calls
 * OnBulletMoveEnd, which frees it and drains the queue again.
 */
using System.Collections.Generic;
using MineNix;
using UnityEngine;
using UnityEngine.UI;
using Sirenix.OdinInspector;


public class BulletScreenUI : MonoBehaviour
{
    /// <summary>
    /// 弹幕信息list
    /// </summary>
    public List<GameObject> m_InfoTextList;

    /// <summary>
    /// 挂载弹幕组
    /// </summary>
    public GameObject m_NewObj;

    /// <summary>
    /// 弹幕组队列
    /// [组id,0 占用 1 可用]
    /// </summary>
    Dictionary<int, int> m_BulletGroupDic;
    /// <summary>
    /// 弹幕内容队列
    /// </summary>
    List<string> m_BulletMsgList;
    /// <summary>
    /// ui弹幕库
    /// </summary>
    Dictionary<int, List<string>> m_BulletLibDic;

    /// <summary>
    /// 开启弹幕
    /// </summary>
    public void OnStartBullet()
    {
        bool isOpen = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<GameSettingsController>().ActiveSettings.isBulletScreen;
        this.gameObject.SetActive(isOpen);
        if (isOpen)
        {
            m_BulletGroupDic = new Dictionary<int, int>();
            // Keys 1 to 3 are lane ids, and a value of 1 means free. Lane n clones
            // m_InfoTextList[n - 1], so that list needs at least three entries.
            m_BulletGroupDic.Add(1, 1);
            m_BulletGroupDic.Add(2, 1);
            m_BulletGroupDic.Add(3, 1);
            m_BulletMsgList = new List<string>();
            m_BulletLibDic = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().FFKDLBLDFIJ();
            if (m_BulletLibDic != null)
            {
                // The subscription happens only when a library exists, but OnDisable removes it
                // unconditionally.
                ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_Game_NowDisable, OnBulletMsg);
            }
        }
    }
    void OnDisable()
    {
        ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_Game_NowDisable, OnBulletMsg);
    }

    /// <summary>
    /// 初始化 弹幕 将其移动到屏幕外
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="bulletPos"></param>
    public void InitBullet(string msg, int bulletPos)
    {
        // Lane ids are 1-based, so lane 3 clones m_InfoTextList[2].
        GameObject go = GameObject.Instantiate(m_InfoTextList[bulletPos - 1], m_NewObj.transform);
        go.GetComponent<Text>().text = msg;
        go.SetActive(true);
        go.GetComponent<BulletScreenUITextMove>().OnBulletObjInit(OnBulletMoveEnd);
    }

    /// <summary>
    /// 收到新的弹幕
    /// </summary>
    /// <param name="msg"></param>
    public void OnReceiveMsg(string msg)
    {
        //将新的弹幕存储在弹幕内容队列
        m_BulletMsgList.Add(msg);
        ShowQueueMsg();
    }

    /// <summary>
    /// 当前弹幕完成移动
    /// </summary>
    public void OnBulletMoveEnd(int groupId)
    {
        //当前弹幕完成移动
        m_BulletGroupDic[groupId] = 1;

        // Freeing a lane immediately starts the next queued message, if one is waiting.
        ShowQueueMsg();
    }

    /// <summary>
    /// 显示队列中的信息。
    /// </summary>
    public void ShowQueueMsg()
    {
        if (m_BulletMsgList.Count > 0)
        {
            foreach (var item in m_BulletGroupDic)
            {
                if (item.Value == 1)
                {
                    //当前组可用
                    m_BulletGroupDic[item.Key] = 0;
                    //在队列中删除
                    string msg = m_BulletMsgList[0];
                    // Taking index 0 keeps messages in arrival order.
                    m_BulletMsgList.RemoveAt(0);

                    InitBullet(msg, item.Key);
                    // Returning here shows one message per call and ends the loop over the
                    // dictionary that was just modified.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// 按广播 id 显示弹幕库中的弹幕
    /// </summary>
    /// <param name="msgID"></param>
    public void OnBulletMsg(object msgID)
    {
        // The payload must be a boxed float, so 2.0f becomes key 2.
        int msg = Mathf.RoundToInt((float)msgID);
        if (m_BulletLibDic != null && m_BulletLibDic.ContainsKey(msg))
        {
            foreach (string str in m_BulletLibDic[msg])
            {
                OnReceiveMsg(str);
            }
            // Removing the entry means each library id is shown only once.
            m_BulletLibDic.Remove(msg);
        }
    }
}
