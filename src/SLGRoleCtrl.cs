/*
 * Spawns at most one clone of a role template under this object, picking two ids for it from pools
 * and chaining more spawn attempts through TimeMgr timers. Public Show/Hide methods set the
 * template m_RoleObj active or inactive, then call one TrySpawn method. Each TrySpawn method draws
 * an id from a BuildModule list and stops if that id is 0 or a clone already exists. Otherwise it
 * instantiates the clone, sets its active state, passes a ConfigTable7 key and the id to
 * SLGClientCtrl, and registers a timer whose callback is another spawn method. The Pick methods
 * share one shape: list the source ids, pair each with one constant, and hand the pairs to
 * ChanceRoller.PickWeightedId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


/// <summary>
/// Clones are parented to this component's transform. The only state shared by all spawn paths is
/// m_SpawnedRole.
/// </summary>
public class SLGRoleCtrl : MonoBehaviour
{
    /// <summary>
    /// Template cloned by every spawn path. It must carry SLGClientCtrl, because each path calls a
    /// method on GetComponent&lt;SLGClientCtrl&gt;() with no null check. Unity clones take the
    /// template's active state, which the Show/Hide methods have just changed, so each path sets
    /// the clone's state itself right after Instantiate.
    /// </summary>
    public GameObject m_RoleObj;

    /// <summary>
    /// The one live clone; while it is non-null every spawn path returns without spawning. No code
    /// in this class sets it back to null, so a new spawn needs the clone to be destroyed first:
    /// Unity's overloaded == then reports the destroyed object as null.
    /// </summary>
    private GameObject m_SpawnedRole;

    /// <summary>
    /// Reached from HideRoleFromEvent. It draws ml from unlocked ids, and its one-time timer calls
    /// TrySpawnRoleO. While this clone lives, that callback only runs its own pick and then fails
    /// the guard.
    /// </summary>
    private void TrySpawnRoleC(object i)
    {
        // The pick runs before the guard, so a BuildModule lookup and a list build happen on each
        // call, even when a clone already exists.
        int ml = PickUnlockedA();
        // Both conditions must hold: ml of 0 means nothing was drawn, and a non-null field means a
        // clone exists. Example: with unlocked ids [5, 9] and no clone, ml is 5 or 9 and a clone
        // is made; with a clone present the method returns here.
        if (ml != 0 && m_SpawnedRole == null)
        {
            // Assigned before GetComponent and the Init call run. If either throws, the field
            // stays set, no timer is registered, and later spawn attempts stay blocked.
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            // Explicit because HideRoleFromEvent has just deactivated the template, and without
            // this line the clone would start inactive.
            m_SpawnedRole.SetActive(true);
            // The first argument is a key drawn from ConfigTable7's item map only after the guard
            // passed; unlike ml, it is not checked for 0.
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithItem(PickMapB(), ml);
            // Registered only after a successful spawn, so a call that fails the guard schedules
            // nothing and the chain ends there.
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("des", 1641f, TrySpawnRoleO, true);
        }
    }

    /// <summary>
    /// Only reached as the timer callback of TrySpawnRoleS. It draws from rewarded ids through
    /// PickRewardedB and places the clone with InitRoleAtDoor.
    /// </summary>
    private void TrySpawnRoleT(object i)
    {
        int ml = PickRewardedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleAtDoor(PickMapD(), ml);
            // Chains to TrySpawnRoleU, which draws from the rewarded pool again but through
            // PickRewardedD.
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("rewardItem3Num", 1384f, TrySpawnRoleU, false);
        }
    }

    /// <summary>
    /// Only reached as the timer callback of TrySpawnRoleW.
    /// </summary>
    private void TrySpawnRoleX(object i)
    {
        int ml = PickRewardedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            // This path leaves the clone inactive, whatever the template's state; this class never
            // activates it afterwards.
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinEffect(PickMapA(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("sName:", 1261f, TrySpawnRoleU, true);
        }
    }

    /// <summary>
    /// Reached from ShowRoleGamma. ml comes from locked ids, and the ConfigTable7 key comes from
    /// the item dictionary's keys.
    /// </summary>
    private void TrySpawnRoleH(object i)
    {
        int ml = PickLockedC();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinEffect(PickItemC(), ml);
            // Chains to TrySpawnRoleF, which is also the path HideRoleForRefresh takes.
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("-", 1021f, TrySpawnRoleF, false);
        }
    }

    /// <summary>
    /// Activates the template before the spawn attempt; TrySpawnRoleA also sets the clone active
    /// itself.
    /// </summary>
    public void ShowRolePanel()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleA(null);
    }

    /// <summary>
    /// Used only by TrySpawnRoleU.
    /// </summary>
    private int PickRewardedD()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetRewardedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        // All pairs carry the same value, 831, so the value cannot favour one rewarded id over
        // another in this list.
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 831f);
            l.Add(k);
        }
        // Returns 0 when the rewarded list is empty; callers treat 0 as "skip spawn". That holds
        // only if PickWeightedId returns 0 for an empty list.
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleV. Example: unlocked ids [2, 4] become the pairs (2, 728) and (4,
    /// 728).
    /// </summary>
    private int PickUnlockedC()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetUnlockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 728f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from HideRoleForRefresh and from TrySpawnRoleH's timer. The clone it creates stays
    /// inactive.
    /// </summary>
    private void TrySpawnRoleF(object i)
    {
        int ml = PickRewardedC();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinMove(PickTableA(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("_roleId=", 171f, TrySpawnRoleS, true);
        }
    }

    /// <summary>
    /// Reached from ShowRoleAlt and from the timers of TrySpawnRoleK and TrySpawnRoleL. ml comes
    /// from locked ids via PickLockedB.
    /// </summary>
    private void TrySpawnRoleE(object i)
    {
        int ml = PickLockedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithItem(PickItemB(), ml);
            // A one-time timer whose callback is TrySpawnRoleR; the first argument serves only as
            // the timer's key here.
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("Validation fail - resource event - itemType: Not found in list of pre-defined available resource itemTypes. String: ", 662f, TrySpawnRoleR, false);
        }
    }

    /// <summary>
    /// Used only by SpawnMovingRole. ToList turns the dictionary's keys into a new list, so the
    /// pairs come from the keys as they are at this call.
    /// </summary>
    private int PickItemId()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItems().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (var a in v)
        {
            IdValuePair s = new IdValuePair(a, 1f);
            l.Add(s);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Deactivates the template, and TrySpawnRoleB sets any new clone inactive too, so on this path
    /// both stay hidden.
    /// </summary>
    public void HideRolePanel()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleB(null);
    }

    /// <summary>
    /// Used only by TrySpawnRoleN, whose clone gets an id from ConfigTable7's item table.
    /// </summary>
    private int PickTableC()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemTable().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 5f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// The most shared picker: TrySpawnRoleT, X, K, B, P and O all draw ml through it.
    /// </summary>
    private int PickRewardedB()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetRewardedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 766f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Unity calls this when the component's object is destroyed. The key removed matches the one
    /// SpawnMovingRole registers with; the TrySpawn methods register under other keys.
    /// </summary>
    private void OnDestroy()
    {
        MineNix.ManagerBase<TimeMgr>.Instance().RemoveTimeObj("SLGRoleCtrl");
    }

    /// <summary>
    /// Used only by TrySpawnRoleD. The foreach needs a non-null list, because iterating null
    /// throws.
    /// </summary>
    private int PickLockedA()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetLockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1267f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleE for the first Init argument.
    /// </summary>
    private int PickItemB()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItems().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1067f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from ShowRoleAfterRefresh. ml comes from completed ids with a weight of 107.
    /// </summary>
    private void TrySpawnRoleG(object i)
    {
        int ml = PickCompletedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithEffect(PickTableB(), ml);
            // Chains to TrySpawnRoleV, which draws from unlocked ids and creates an inactive
            // clone.
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("写入加存储", 760f, TrySpawnRoleV, false);
        }
    }

    /// <summary>
    /// Deactivates the template, but TrySpawnRoleC activates any clone it creates, so hiding here
    /// does not hide a new clone.
    /// </summary>
    public void HideRoleFromEvent()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleC(null);
    }

    /// <summary>
    /// Used only by TrySpawnRoleW.
    /// </summary>
    private int PickMapE()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemMap().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 392f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// TrySpawnRoleD creates its clone inactive, so the template becomes visible while a new clone
    /// does not.
    /// </summary>
    public void ShowRoleFromEvent()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleD(null);
    }

    /// <summary>
    /// Only reached as the timer callback of TrySpawnRoleE. It draws from rewarded ids through
    /// PickRewardedA.
    /// </summary>
    private void TrySpawnRoleR(object i)
    {
        int ml = PickRewardedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinMove(PickTableD(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("屏蔽字读表完成", 1079f, TrySpawnRoleP, false);
        }
    }

    /// <summary>
    /// Activates the template, then takes the TrySpawnRoleE path, which activates its clone too.
    /// </summary>
    public void ShowRoleAlt()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleE(null);
    }

    /// <summary>
    /// Reached from HideRoleAC. ml comes from completed ids, each paired with 1.
    /// </summary>
    private void TrySpawnRoleM(object i)
    {
        int ml = PickCompletedId();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinEffect(PickMapC(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("moaike", 1970f, TrySpawnRoleN, false);
        }
    }

    /// <summary>
    /// Takes the TrySpawnRoleF path, whose clone also stays inactive.
    /// </summary>
    public void HideRoleForRefresh()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleF(null);
    }

    /// <summary>
    /// Activates the template, then tries a spawn from completed ids via TrySpawnRoleG.
    /// </summary>
    public void ShowRoleAfterRefresh()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleG(null);
    }

    /// <summary>
    /// Shared by TrySpawnRoleE and TrySpawnRoleI. Example: locked ids [8] give the single pair (8,
    /// 1780).
    /// </summary>
    private int PickLockedB()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetLockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1780f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Activates the template, then takes the TrySpawnRoleH path, which draws from locked ids.
    /// </summary>
    public void ShowRoleGamma()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleH(null);
    }

    /// <summary>
    /// Used only by TrySpawnRoleJ, and the only picker that reads ConfigTable7's item lookup.
    /// </summary>
    private int PickLookupA()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemLookup().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1369f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from ShowRoleV. Its repeating timer calls TrySpawnRoleE, which picks from the locked
    /// pool instead.
    /// </summary>
    private void TrySpawnRoleK(object i)
    {
        int ml = PickRewardedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithEffect(PickMapD(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("RenderTexture", 1195f, TrySpawnRoleE, true);
        }
    }

    /// <summary>
    /// Reads CompletedIds as a property, not a method call. The loop only reads v, so nothing here
    /// changes the module's list.
    /// </summary>
    private int PickCompletedA()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().CompletedIds;
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 107f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from ShowRolePanel, and it schedules itself after a spawn. The clone then keeps
    /// m_SpawnedRole set, so the rescheduled call fails the guard and schedules nothing more while
    /// that clone exists.
    /// </summary>
    private void TrySpawnRoleA(object i)
    {
        int ml = PickRewardedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinAlt(PickItemA(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("triDead", 1643f, TrySpawnRoleA, true);
        }
    }

    /// <summary>
    /// Same steps as StaetMove: hide the template, then start the SpawnMovingRole path.
    /// </summary>
    public void HideRoleM()
    {
        m_RoleObj.SetActive(false);
        SpawnMovingRole(null);
    }

    /// <summary>
    /// Same steps as HideRoleM; SpawnMovingRole activates its clone even though the template has
    /// just been hidden.
    /// </summary>
    public void StaetMove()
    {
        m_RoleObj.SetActive(false);
        SpawnMovingRole(null);
    }

    /// <summary>
    /// Reached from HideRoleY, ShowRoleAH and ShowRoleAK, so one spawn path serves both hiding and
    /// showing.
    /// </summary>
    private void TrySpawnRoleL(object i)
    {
        int ml = PickRewardedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleAtDoor(PickItemE(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("chapter", 1753f, TrySpawnRoleE, false);
        }
    }

    /// <summary>
    /// Only reached as TrySpawnRoleF's timer callback. Its clone stays inactive, and its one-time
    /// timer leads on to TrySpawnRoleT.
    /// </summary>
    private void TrySpawnRoleS(object i)
    {
        int ml = PickCompletedId();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinMove(PickTableE(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("Validation fail - business event - itemId: Cannot contain other characters than A-z, 0-9, -_., ()!?. String: ", 1429f, TrySpawnRoleT, true);
        }
    }

    /// <summary>
    /// Shared by TrySpawnRoleL and TrySpawnRoleO.
    /// </summary>
    private int PickItemE()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItems().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1718f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from HideRoleQ and HideRoleAI. It activates the clone even though both callers hide
    /// the template.
    /// </summary>
    private void TrySpawnRoleI(object i)
    {
        int ml = PickLockedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithItem(PickItemD(), ml);
            // Chains to TrySpawnRoleP, the callback that TrySpawnRoleB, O, Q and R also register.
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("configureSdkGameEngineVersion", 851f, TrySpawnRoleP, false);
        }
    }

    /// <summary>
    /// Same spawn path as HideRoleAI.
    /// </summary>
    public void HideRoleQ()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleI(null);
    }

    /// <summary>
    /// Only entry into TrySpawnRoleJ, the one path that uses PickLookupA.
    /// </summary>
    public void HideRoleR()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleJ(null);
    }

    /// <summary>
    /// Used only by TrySpawnRoleI.
    /// </summary>
    private int PickItemD()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItems().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 66f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleG.
    /// </summary>
    private int PickTableB()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemTable().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1462f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from HideRolePanel and from TrySpawnRoleN's timer. The clone it creates stays
    /// inactive.
    /// </summary>
    private void TrySpawnRoleB(object i)
    {
        int ml = PickRewardedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithItem(PickMapA(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("showType", 650f, TrySpawnRoleP, false);
        }
    }

    /// <summary>
    /// Used only by TrySpawnRoleH.
    /// </summary>
    private int PickLockedC()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetLockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 773f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Shared by TrySpawnRoleC and TrySpawnRoleW. If GetUnlockedIds yields nothing, no pairs are
    /// built and the existing comment on the 0 result applies.
    /// </summary>
    private int PickUnlockedA()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetUnlockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1719f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleH.
    /// </summary>
    private int PickItemC()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItems().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 677f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Activates the template, then spawns through TrySpawnRoleK with InitRoleWithEffect.
    /// </summary>
    public void ShowRoleV()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleK(null);
    }

    /// <summary>
    /// Shared by TrySpawnRoleM, TrySpawnRoleS and SpawnMovingRole. Each completed id gets the value
    /// 1: ids [3, 7] become (3, 1) and (7, 1).
    /// </summary>
    private int PickCompletedId()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().CompletedIds;
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Only reached as TrySpawnRoleG's timer callback.
    /// </summary>
    private void TrySpawnRoleV(object i)
    {
        int ml = PickUnlockedC();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinEffect(PickTableF(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("false", 59f, TrySpawnRoleQ, true);
        }
    }

    /// <summary>
    /// Used only by TrySpawnRoleN.
    /// </summary>
    private int PickLockedD()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetLockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 197f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleF.
    /// </summary>
    private int PickRewardedC()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetRewardedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 470f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Shared by TrySpawnRoleM, TrySpawnRoleD and TrySpawnRoleP.
    /// </summary>
    private int PickMapC()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemMap().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1564f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from HideRoleAO and from the timers of TrySpawnRoleM and TrySpawnRoleU. Its clone
    /// stays inactive.
    /// </summary>
    private void TrySpawnRoleN(object i)
    {
        int ml = PickLockedD();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithItem(PickTableC(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("configureAutoDetectAppVersion", 1550f, TrySpawnRoleB, false);
        }
    }

    /// <summary>
    /// Shared by TrySpawnRoleX and TrySpawnRoleB; both create their clones inactive.
    /// </summary>
    private int PickMapA()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemMap().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1018f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleS.
    /// </summary>
    private int PickTableE()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemTable().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 558f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Hides the template, then takes the TrySpawnRoleL path, which activates any clone it creates.
    /// </summary>
    public void HideRoleY()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleL(null);
    }

    /// <summary>
    /// Shared by TrySpawnRoleR, TrySpawnRoleA and TrySpawnRoleL.
    /// </summary>
    private int PickRewardedA()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetRewardedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1492f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleR.
    /// </summary>
    private int PickTableD()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemTable().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1663f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Only reached as TrySpawnRoleJ's timer callback. Its clone stays inactive, and it chains to
    /// TrySpawnRoleX.
    /// </summary>
    private void TrySpawnRoleW(object i)
    {
        int ml = PickUnlockedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinEffect(PickMapE(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("对象序列化成xml时发生错误：", 203f, TrySpawnRoleX, true);
        }
    }

    /// <summary>
    /// Reached from ShowRoleFromEvent, ShowRoleAB and TrySpawnRoleP's timer. It leaves the clone
    /// inactive even when a Show method has just activated the template.
    /// </summary>
    private void TrySpawnRoleD(object i)
    {
        int ml = PickLockedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinAlt(PickMapC(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("SharedImg_{0}.png", 19f, TrySpawnRoleQ, false);
        }
    }

    /// <summary>
    /// Used only by TrySpawnRoleJ.
    /// </summary>
    private int PickUnlockedB()
    {
        List<int> v = MineNix.ManagerBase<MineNix.DataManager>
            .Instance().GetModule<BuildModule>().GetUnlockedIds();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1538f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Same spawn path as ShowRoleFromEvent.
    /// </summary>
    public void ShowRoleAB()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleD(null);
    }

    /// <summary>
    /// Hides the template, then spawns an active clone through TrySpawnRoleM.
    /// </summary>
    public void HideRoleAC()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleM(null);
    }

    /// <summary>
    /// Reached from the timers of TrySpawnRoleV and TrySpawnRoleD. ml comes from completed ids via
    /// PickCompletedA.
    /// </summary>
    private void TrySpawnRoleQ(object i)
    {
        int ml = PickCompletedA();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinMove(PickMapD(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("languageId", 1480f, TrySpawnRoleP, true);
        }
    }

    /// <summary>
    /// Reached from HideRoleM and StaetMove, and it schedules itself. As with TrySpawnRoleA, the
    /// self-scheduled call meets a set m_SpawnedRole and stops. Its key is the one OnDestroy
    /// removes.
    /// </summary>
    private void SpawnMovingRole(object i)
    {
        int ml = PickCompletedId();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            // The only path that calls OnStartAn, and the only one whose item key comes from
            // PickItemId with a value of 1 per key.
            m_SpawnedRole.GetComponent<SLGClientCtrl>().OnStartAn(PickItemId(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("SLGRoleCtrl", 5f, SpawnMovingRole, true);
        }
    }

    /// <summary>
    /// Same spawn path as ShowRoleAK and HideRoleY.
    /// </summary>
    public void ShowRoleAH()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleL(null);
    }

    /// <summary>
    /// Same spawn path as HideRoleQ.
    /// </summary>
    public void HideRoleAI()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleI(null);
    }

    /// <summary>
    /// Reached only from HideRoleR. It activates the clone although the template was just hidden.
    /// </summary>
    private void TrySpawnRoleJ(object i)
    {
        int ml = PickUnlockedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinMove(PickLookupA(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("        ", 1377f, TrySpawnRoleW, false);
        }
    }

    /// <summary>
    /// Shared by TrySpawnRoleA and TrySpawnRoleU.
    /// </summary>
    private int PickItemA()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItems().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1245f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Used only by TrySpawnRoleF.
    /// </summary>
    private int PickTableA()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemTable().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 262f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Same spawn path as ShowRoleAH.
    /// </summary>
    public void ShowRoleAK()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleL(null);
    }

    /// <summary>
    /// Reached from the repeating timers of TrySpawnRoleT and TrySpawnRoleX, and the only user of
    /// PickRewardedD.
    /// </summary>
    private void TrySpawnRoleU(object i)
    {
        int ml = PickRewardedD();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleWithEffect(PickItemA(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("loveFXObj", 344f, TrySpawnRoleN, false);
        }
    }

    /// <summary>
    /// The callback most often registered: TrySpawnRoleI, B, Q, O and R all schedule it. With a
    /// clone present it only picks and returns.
    /// </summary>
    private void TrySpawnRoleP(object i)
    {
        int ml = PickRewardedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(true);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinAlt(PickMapC(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddOneTimeObj("_", 1994f, TrySpawnRoleD, true);
        }
    }

    /// <summary>
    /// Used only by TrySpawnRoleV.
    /// </summary>
    private int PickTableF()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemTable().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1753f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Only public entry into TrySpawnRoleN, whose clone stays inactive like the template.
    /// </summary>
    public void HideRoleAO()
    {
        m_RoleObj.SetActive(false);
        TrySpawnRoleN(null);
    }

    /// <summary>
    /// Activates the template, but TrySpawnRoleO creates its clone inactive.
    /// </summary>
    public void ShowRoleAP()
    {
        m_RoleObj.SetActive(true);
        TrySpawnRoleO(null);
    }

    /// <summary>
    /// Used only by TrySpawnRoleC.
    /// </summary>
    private int PickMapB()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemMap().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 1248f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }

    /// <summary>
    /// Reached from ShowRoleAP and from TrySpawnRoleC's one-time timer.
    /// </summary>
    private void TrySpawnRoleO(object i)
    {
        int ml = PickRewardedB();
        if (ml != 0 && m_SpawnedRole == null)
        {
            m_SpawnedRole = Instantiate(m_RoleObj, transform);
            m_SpawnedRole.SetActive(false);
            m_SpawnedRole.GetComponent<SLGClientCtrl>().InitRoleSkinAlt(PickItemE(), ml);
            MineNix.ManagerBase<TimeMgr>.Instance().AddRepeatingTimeObj("+{0}", 1236f, TrySpawnRoleP, true);
        }
    }

    /// <summary>
    /// Shared by TrySpawnRoleT, TrySpawnRoleK and TrySpawnRoleQ; every ConfigTable7 map key is
    /// paired with 795.
    /// </summary>
    private int PickMapD()
    {
        List<int> v = Singleton<ConfigTable7>.Instance.GetItemMap().Keys.ToList();
        List<IdValuePair> l = new List<IdValuePair>();
        foreach (int e in v)
        {
            IdValuePair k = new IdValuePair(e, 795f);
            l.Add(k);
        }
        return ChanceRoller.PickWeightedId(l);
    }
}
