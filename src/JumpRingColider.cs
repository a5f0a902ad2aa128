/*
 * Each frame after RingInit, while the game is running, this finds scene NPCs within range,
 * highlights the nearest one yellow with its pointer shown, and slows time by the current
 * ability's PauseRatio. When no NPC is in range, or the component is disabled, the highlight is
 * cleared and the time scale goes back to 1. GetTargeRole returns the highlighted NPC, or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class JumpRingColider : MonoBehaviour
{
    public AbilityCtrl m_AbilityCtrl;
    private ScenesCtrl _scenesCtrl;
    private MainPlayerCtrl _mainPlayerCtrl;
    /// <summary>
    /// Search radius in world units; the comparison is strict, so an NPC exactly 2.5 away is not
    /// counted.
    /// </summary>
    private float checkDistance = 2.5f;
    private bool isSelf;
    private GameObject targeRole;

    private void Update()
    {
        // Scanning runs only after RingInit and only while the game runs (gameStart); a stopped
        // or finished game does not scan.
        if (isSelf && TimeMgr.Instance().State == GameStateEvent.gameStart)
        {
            CheckNpcTask();
        }
    }

    public void RingInit(ScenesCtrl _scenesCtrl, MainPlayerCtrl _mainPlayerCtrl)
    {
        this._scenesCtrl = _scenesCtrl;
        this._mainPlayerCtrl = _mainPlayerCtrl;
        isSelf = true;
    }

    void HandelUseSkill(List<NpcDistance> dis)
    {
        // Every entry is already under checkDistance, so the first entry always beats 100; with
        // distances 1.8 and 0.9, targeRole ends on the 0.9 NPC.
        float minDis = 100f;
        for (int i = 0; i < dis.Count; i++)
        {
            if (dis[i].Distance < minDis)
            {
                minDis = dis[i].Distance;
                targeRole = dis[i].Npc;
            }
        }
        TimeMgr.Instance().SetTimeScale(m_AbilityCtrl.CurrentAbility.PauseRatio);
        targeRole.GetComponent<ScenesNpcNode>().ChangeNpcColor(ColorHelper.ParseHashColor("FFFE58"));
        targeRole.GetComponent<ScenesNpcNode>().ShowPointerObj(true);
    }

    private void OnDisable()
    {
        // Disabling the component during a slowdown still clears the highlight and restores normal
        // time.
        CloseNiacel();
    }

    public class NpcDistance
    {
        public GameObject Npc;
        public float Distance;
    }

    public GameObject GetTargeRole()
    {
        return targeRole;
    }

    private void CheckNpcTask()
    {
        List<GameObject> npcList = _scenesCtrl.GetAllNpcObj();
        List<NpcDistance> dis = new List<NpcDistance>();
        bool isClose = false;
        for (int i = 0; i < npcList.Count; i++)
        {
            GameObject node = npcList[i];
            float tmpDis = Vector3.Distance(node.transform.position, this.transform.position);
            if (tmpDis < checkDistance)
            {
                isClose = true;
                NpcDistance disNode = new NpcDistance {
                    Distance = tmpDis,
                    Npc = node
                };
                dis.Add(disNode);
            }
        }
        // isClose is true exactly when dis has entries, so HandelUseSkill always receives at least
        // one and sets targeRole.
        if (!isClose)
        {
            CloseNiacel();
            return;
        }
        HandelUseSkill(dis);
    }

    private void CloseNiacel()
    {
        if (targeRole != null)
        {
            targeRole.GetComponent<ScenesNpcNode>().ChangeNpcColor(Color.white);
            targeRole.GetComponent<ScenesNpcNode>().ShowPointerObj(false);
            targeRole = null;
        }
        // This runs even when there is no target, so every frame with no NPC in range keeps time
        // at normal speed.
        TimeMgr.Instance().SetTimeScale(1);
    }
}
