/*
 * Turns a building slot into an unlocked building once the player pays for it. A click shows a
 * confirm tip whose cost id comes from the store record for m_BuildId. On confirm, if the gold
 * check passes, the gold is spent and two animator stages play in turn. When the first stage ends,
 * the unlock goes to the SLGBuildCtrl on BuildCtrlObject. When the second ends, the slot destroys
 * itself and broadcasts build events. BuildObjInit must run before any click, and BuildCtrlObject
 * must be set before the first stage ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MineNix;
using System;
using Sirenix.Utilities;
using LitJson;

public class SLGNullBuild : SLGBuildBase
{
    private GameObject m_Sender;
    private GameObject m_BuildCtrl;
    private Animator m_Ani;
    private int m_DataId;

    public GameObject BuildCtrlObject
    {
        get { return m_BuildCtrl; }
        set { m_BuildCtrl = value; }
    }

    public override void BuildObjInit(int buildId, int orderLayer)
    {
        base.BuildObjInit(buildId, orderLayer);
        m_Sender = gameObject;
        // PlayBuildAni and WaitForAni drive this Animator, so it must exist on m_Sprite.
        m_Ani = m_Sprite.GetComponent<Animator>();
        SpriteObjects = new List<GameObject>() { m_Sprite };
        ApplySpriteOrder2();
    }

    public override void OnClickTrigger()
    {
        base.OnClickTrigger();
        // Kept in a field so the confirm callback spends the same id the tip displays.
        m_DataId = Singleton<GameConfigTable2>.Instance.FindStoreById(m_BuildId).OCNOJNEOBPB[0];
        string tip = string.Format(LocalizedTextLookup.CLOHNOAGKEC(14001), m_DataId);
        // The cancel action is empty, so declining leaves the slot unchanged and clickable.
        UIManager.Instance().ShowTip(tip, OnUnlockConfirm, () => { });
    }

    private void OnUnlockConfirm()
    {
        Debug.Log("解锁");
        PlayerController playerModule = DataManager.Instance().GetModule<PlayerController>();
        // If the check fails, nothing is spent and no animation starts.
        if (playerModule.CheckGoldWithTip(m_DataId))
        {
            playerModule.SpendGoldFromData(m_DataId);
            PlayBuildAni();
        }
    }

    private void PlayBuildAni()
    {
        // Stops the sprite's collider from taking further clicks while the animations run.
        m_Sprite.GetComponent<PolygonCollider2D>().enabled = false;
        m_Ani.SetTrigger("isBuild");
        StartCoroutine(WaitForAni(m_Ani, "build1", PlayBuildEndAni));
    }

    private void PlayBuildEndAni()
    {
        // The unlocked building is placed ten order layers lower, for example 30 becomes 20.
        BuildCtrlObject.GetComponent<SLGBuildCtrl>().OnUnlockBuild(m_BuildId, m_OrderLayer - 10);
        m_Ani.SetTrigger("isEndTop");
        StartCoroutine(WaitForAni(m_Ani, "build2", OnBuildComplete));
    }

    private void OnBuildComplete()
    {
        // Unity defers destruction to the end of the frame, so the messages below still send.
        Destroy(gameObject);
        ManagerLocator.VoiceManagerAccess.ShowShort(1017);
        TypedObjectPair challengeSetData = new TypedObjectPair(AchievementKind.BuildHouse, null);
        MessageManager.Instance().SendMessage(GameEventId.Event_BattleTask, challengeSetData);
        //note 解锁建筑后
        MessageManager.Instance().SendMessage(GameEventId.SLG_Build, m_BuildId);
        TargetInfo build = new TargetInfo();
        build.Id = m_BuildId;
        MessageManager.Instance().SendMessage(GameEventId.Event_Achieve_CreatHouse, build);
    }

    private IEnumerator WaitForAni(Animator ani, string aniName, Action action)
    {
        yield return null; // 等待一帧
        AnimatorStateInfo stateInfo = ani.GetCurrentAnimatorStateInfo(0);

        // Fires only once state aniName on layer 0 has played to its end. Otherwise a fresh
        // coroutine polls again next frame, with no limit.
        if (stateInfo.IsName(aniName) && stateInfo.normalizedTime >= 1.0f)
        {
            action();
        }
        else
        {
            StartCoroutine(WaitForAni(ani, aniName, action));
        }
    }
}
