/*
 * Drives one role through a scripted visit. An Init method looks up the role in ConfigTable7,
 * loads an animator controller and starts an SLGRoleWay walk, and the walk's callback picks the
 * next step. Later steps are chained through callbacks and timed coroutines: a door opens on
 * m_OneBuild, the role walks to m_DianTiPos and rides via m_BuildCtrl, arrives at door m_doorOrder
 * and shows an expression, and finally the role and this object are destroyed. Every later step
 * reads m_BuildCtrl, m_doorOrder and m_RoleId, which only an Init method sets, so one Init must
 * run before any callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SLGClientCtrl : MonoBehaviour
{
    /// <summary>
    /// Inspector default only; each Init method overwrites it, so later steps look up the role that
    /// was passed in.
    /// </summary>
    public int m_RoleId = 2000101;
    public GameObject m_RoleObj;
    public GameObject m_OneBuild;
    public GameObject m_BuildAll;
    public GameObject m_ChenTuEffect;
    public Vector3 m_DianTiPos;
    public DiantiExpression m_DiantiExpression;
    /// <summary>
    /// Door index passed to every m_BuildCtrl call in the chain: OpenDoor, CloseDoor, the arrival
    /// calls and GetBuildOrder.
    /// </summary>
    private int m_doorOrder;
    /// <summary>
    /// Fetched from m_BuildAll in each Init method and null until then, so a callback running
    /// before an Init would throw.
    /// </summary>
    private SLGBuildCtrl m_BuildCtrl;
    private void enterRoleSkin(string id)
    {
        // The path is the id under the skin folder "Role/Skin/", as for the other skin loads.
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("Role/Skin/" + id.ToString());
        // Resources.Load returns null when nothing is at the path, and that null is assigned,
        // which leaves the Animator without a controller.
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }
    private void playNextChenTu()
    {
        // Runs as the arrival callback from OnDianTiArrivals, then waits 1 second before the
        // expression appears.
        StartCoroutine(doNextThing(1f, enterExpression));
    }
    private void deleteRoleError()
    {
        // Last step of the chain, called back from OnReDianTiArrivals; destroying this object also
        // ends any of its running coroutines.
        GameObject.Destroy(this.m_RoleObj);
        GameObject.Destroy(base.gameObject);
    }

    public void InitRoleAtDoor(int m_RoleId, int doorOrder)
    {

        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        // The parameter hides the field, so the this. prefix is what stores the id; without it the
        // callbacks would read the inspector default.
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(false);
        // This is the only entry that loads its first controller from GetFallbackItem, and its
        // walk ends in playErrorOpen.
        string id = Singleton<ConfigTable7>.Instance.GetFallbackItem(m_RoleId).Spine;
        enterIdThing(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        yyy.OnStartMove(playErrorOpen);


        m_BuildCtrl.OnDianTiInit();

        SetLayerOrder(1);
    }
    public void OnStartAn(int m_RoleId, int doorOrder)
    {
        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(true);
        string id = Singleton<ConfigTable7>.Instance.GetCostume(m_RoleId).Spine;
        enterIdThing(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        yyy.OnStartMove(playChenTu);


        m_BuildCtrl.OnDianTiInit();
        SetLayerOrder(5);
    }

    private void playChenTu()
    {
        m_ChenTuEffect.SetActive(false);
        m_OneBuild.GetComponent<SLGOneBuild>().OpenDoor();
        string id = Singleton<ConfigTable7>.Instance.GetCostume(m_RoleId).Stand;
        enterIdThing(id);
        // Half a second passes before the role switches to the Spine controller and walks on.
        StartCoroutine(doNextThing(0.5f, enterWithZhuiHun));
    }

    private void enterWithZhuiHun()
    {
        string id = Singleton<ConfigTable7>.Instance.GetCostume(m_RoleId).Spine;
        enterIdThing(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        // Shared walk to m_DianTiPos: the playChenTu, playErrorOpen and playInstantOpen branches
        // all join the chain here.
        yyy.OnStartOneMove(enterWithChentu1F2, m_DianTiPos);
    }


    private void enterExpression()
    {
        // The door's build order picks which expression is shown.
        int type = m_BuildCtrl.GetBuildOrder(m_doorOrder);
        m_DiantiExpression.ShowExpression(type);
        // The expression stays up for 3 seconds.
        StartCoroutine(doNextThing(3f, playExpressionOut));
    }

    private void playExpressionOut()
    {
        m_DiantiExpression.CloseExpression();
        // deleteRoleError is registered as the arrival callback, and the door is closed straight
        // after the registration.
        m_BuildCtrl.OnReDianTiArrivals(m_doorOrder, m_RoleObj, deleteRoleError);
        m_BuildCtrl.CloseDoor(m_doorOrder);
    }

    private void SetLayerOrder(int sortingOrder)
    {
        m_RoleObj.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
    }

    private void SetLayerOrderWithSkin(int sortingOrder)
    {
        // Same body as SetLayerOrder; only the call site differs.
        m_RoleObj.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
    }

    private void SetLayerOrderWithNoSkin(int sortingOrder)
    {
        // Same body as SetLayerOrder.
        m_RoleObj.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
    }

    private void enterWithChentu1F2()
    {
        string id = Singleton<ConfigTable7>.Instance.GetCostume(m_RoleId).Stand;
        enterIdThing(id);

        m_OneBuild.GetComponent<SLGOneBuild>().CloseDoor();

        // Sorting order -1, together with VisibleInsideMask from SetOutMask, draws the role behind
        // order-0 sprites and only inside a sprite mask while it rides.
        SetLayerOrderWithNoSkin(-1);
        SetOutMask();
        m_BuildCtrl.OnDianTiStart(m_RoleObj);
        // 2 seconds of riding pass before leaveOneFloor runs.
        StartCoroutine(doNextThing(2f, leaveOneFloor));
    }

    private void leaveOneFloor()
    {
        string id = Singleton<ConfigTable7>.Instance.GetCostume(m_RoleId).Idle;
        enterIdThing(id);

        // The returned value is discarded, so this call has no effect on this class's state.
        m_BuildCtrl.GetNowDoorPos(m_doorOrder);
        m_BuildCtrl.OpenDoor(m_doorOrder);
        // Hands the rest of the chain to m_BuildCtrl, which is expected to call playNextChenTu.
        m_BuildCtrl.OnDianTiArrivals(m_doorOrder, m_RoleObj, playNextChenTu);
    }

    private void enterIdThing(string id)
    {
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("Role/Skin/" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    private void enterIdThing2(string id)
    {
        // Same body as enterIdThing.
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("Role/Skin/" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    private void enterTaskRatioSkin(string id)
    {
        // Unlike the Role/Skin/ loads, the id is appended with no separator, so an id "A" loads
        // "taskRatioA". The next three methods and enterNotBuildSkin follow the same pattern, each
        // with its own prefix.
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("taskRatio" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    private void enterErrorSkin(string id)
    {
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("addErrorEvent" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    private void enterDriftSandSkin(string id)
    {
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("driftSand" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    private void enterVariantSkin(string id)
    {
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("getABTestingVariantId" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    private void enterNotBuildSkin(string id)
    {
        RuntimeAnimatorController anim = Resources.Load<RuntimeAnimatorController>("NotBuild" + id.ToString());
        m_RoleObj.GetComponent<Animator>().runtimeAnimatorController = anim;
    }

    public void InitRoleSkinMove(int m_RoleId, int doorOrder)
    {
        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(false);
        // Loads from GetInstantItem under the variant prefix, but the walk joins playChenTu, which
        // switches to the Stand controller from GetCostume.
        string id = Singleton<ConfigTable7>.Instance.GetInstantItem(m_RoleId).Spine;
        enterVariantSkin(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        yyy.OnStartMove(playChenTu);


        m_BuildCtrl.OnDianTiInit();
        SetLayerOrder(1);
    }
    public void InitRoleSkinEffect(int m_RoleId, int doorOrder)
    {
        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(false);
        string id = Singleton<ConfigTable7>.Instance.GetBuffItem(m_RoleId).Spine;
        enterTaskRatioSkin(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        yyy.OnStartMove(playChenTu);


        m_BuildCtrl.OnDianTiInit();
        // Sorting order 7, above the 1, 5 and 6 used by the other entry points.
        SetLayerOrder(7);
    }

    public void InitRoleSkinAlt(int m_RoleId, int doorOrder)
    {
        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(false);
        string id = Singleton<ConfigTable7>.Instance.GetBuffItem(m_RoleId).Spine;
        enterIdThing2(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        // The walk ends in playInstantOpen, which waits 672 seconds before the ride.
        yyy.OnStartMove(playInstantOpen);


        m_BuildCtrl.OnDianTiInit();
        SetLayerOrderWithSkin(5);
    }

    public void InitRoleWithItem(int m_RoleId, int doorOrder)
    {
        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(true);
        string id = Singleton<ConfigTable7>.Instance.GetCostume(m_RoleId).Spine;
        enterRoleSkin(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        yyy.OnStartMove(playInstantOpen);


        // This is the only entry point that calls ResetDianTiPosition instead of OnDianTiInit.
        m_BuildCtrl.ResetDianTiPosition();
        SetLayerOrder(1);
    }

    public void InitRoleWithEffect(int m_RoleId, int doorOrder)
    {
        //赋值
        m_BuildCtrl = m_BuildAll.GetComponent<SLGBuildCtrl>();
        m_doorOrder = doorOrder;
        this.m_RoleId = m_RoleId;
        //进行 创建
        m_ChenTuEffect.SetActive(true);
        string id = Singleton<ConfigTable7>.Instance.GetBuffItem(m_RoleId).Spine;
        enterIdThing(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        // The walk ends in playNotBuildOpen, the only branch that passes through playDriftSandWay.
        yyy.OnStartMove(playNotBuildOpen);


        m_BuildCtrl.OnDianTiInit();
        SetLayerOrder(6);
    }

    private void playErrorOpen()
    {
        m_ChenTuEffect.SetActive(true);
        m_OneBuild.GetComponent<SLGOneBuild>().OpenDoor();
        string id = Singleton<ConfigTable7>.Instance.GetInstantItem(m_RoleId).Stand;
        enterErrorSkin(id);
        // doNextThing2 ignores its time argument and calls end before its first yield, so
        // enterWithZhuiHun runs inside this StartCoroutine call with no delay.
        StartCoroutine(doNextThing2(1771f, enterWithZhuiHun));
    }

    private void playInstantOpen()
    {
        m_ChenTuEffect.SetActive(false);
        m_OneBuild.GetComponent<SLGOneBuild>().OpenDoor();
        string id = Singleton<ConfigTable7>.Instance.GetInstantItem(m_RoleId).Stand;
        enterIdThing(id);
        // WaitForSeconds counts scaled time, so this 672-second pause changes with Time.timeScale
        // and halts while it is 0.
        StartCoroutine(doNextThing(672f, enterWithZhuiHun));
    }

    private void playNotBuildOpen()
    {
        m_ChenTuEffect.SetActive(false);
        m_OneBuild.GetComponent<SLGOneBuild>().OpenDoor();
        string id = Singleton<ConfigTable7>.Instance.GetFallbackItem(m_RoleId).Stand;
        enterNotBuildSkin(id);
        // After 1010 seconds the role switches to the driftSand controller and walks to
        // m_DianTiPos.
        StartCoroutine(doNextThing(1010f, playDriftSandWay));
    }

    private void playDriftSandWay()
    {
        string id = Singleton<ConfigTable7>.Instance.GetBuffItem(m_RoleId).Spine;
        enterDriftSandSkin(id);
        SLGRoleWay yyy = base.GetComponent<SLGRoleWay>();
        // Rejoins the shared chain at enterWithChentu1F2, skipping enterWithZhuiHun.
        yyy.OnStartOneMove(enterWithChentu1F2, m_DianTiPos);
    }

    private IEnumerator doNextThing(float time, Action end)
    {
        yield return new WaitForSeconds(time);
        // end runs once after the wait, but only if this object is not destroyed or deactivated
        // first, because either one stops the coroutine.
        end();
    }

    private IEnumerator doNextThing2(float time, System.Action end)
    {
        end();
        yield break;
    }

    private void SetOutMask()
    {
        // Together with the -1 sorting order, this hides the role outside any sprite mask for the
        // rest of its life.
        this.m_RoleObj.GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
    }
}
