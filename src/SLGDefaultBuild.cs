/*
 * Drives one building on the map: BuildObjInit wires up its door, land background, brand, hidden
 * upgrade marker and level-based look, and caches the BuildModule and the building's record that
 * the other methods read. While the object is enabled it listens for SLG_UpBuild messages and,
 * when the id matches, refreshes the brand and possibly the sprite. UpdateShow adds a reward glow
 * when a reward is claimable and toggles the upgrade marker, and clicks open one of two panels
 * depending on that same reward state. BuildObjInit has to run before the other methods, because
 * they use the fields it sets.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class SLGDefaultBuild : SLGBuildBase
{
    /// <summary>
    /// Parent for the role animation prefab; when it is null, InitBuildSprite skips the animation
    /// step.
    /// </summary>
    public GameObject m_BuildRoleAnF;
    /// <summary>
    /// BuildObjInit adds the OpenDoor component here, and this object's first child joins
    /// SpriteObjects.
    /// </summary>
    public GameObject m_DoorRot;
    OpenDoor mOpenDoor;
    private GameObject isPanelObj;
    private BuildObj buildObj;

    private SLGBrandCtrl mBrandCtrl;

    /// <summary>
    /// The current role animation instance; it is destroyed before a new one is made, so only one
    /// exists at a time.
    /// </summary>
    private GameObject mRoleAnF;

    BuildModule dataModule;
    /// <summary>
    /// Non-null while the reward glow exists, which stops CreateEffectItem from stacking
    /// duplicates.
    /// </summary>
    private GameObject EffectItem;
    private GameObject effect;

    /// <summary>
    /// 坐标
    /// </summary>
    private Vector3 doorPos;

    private void OnEnable()
    {
        // Registered on enable and removed on disable, so a disabled building ignores upgrade
        // messages.
        ManagerBase<MessageManager>.Instance().Register(GameEventId.SLG_UpBuild, BuildUpgrade);//建筑升级
    }

    private void OnDisable()
    {
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.SLG_UpBuild, BuildUpgrade);
    }


    /// <summary>
    /// Changes the sprite only at exactly level 5 (type 1) or level 8 (type 2), the levels where
    /// the look steps up; any other level leaves it alone. It uses the default isParticle, so a
    /// particle plays.
    /// </summary>
    private void UpdateBuildSprite()
    {
        int lv = buildObj.lv;
        if (lv == 5 || lv == 8)
        {
            int type = 0;
            if (lv == 5)
            {
                type = 1;
            }
            else if (lv == 8)
            {
                type = 2;
            }
            InitBuildSprite(m_BuildId, type);
        }
    }

    /// <summary>
    /// Maps any level to a look: below 5 gives 0, 5 to 7 gives 1, 8 and up gives 2; for example, lv
    /// 6 gives type 1. No particle is spawned.
    /// </summary>
    private void UpdateBuildLook()
    {
        int lv = buildObj.lv;
        int type = 0;
        if (lv < 5)
        {
            type = 0;
        }
        else if (lv >= 8)
        {
            type = 2;
        }
        else
        {
            type = 1;
        }
        InitBuildSprite(m_BuildId, type, false);
    }

    //关门
    public void CloseDoor()
    {
        mOpenDoor.OnCloseDoor();
    }

    private void InitLandItem()
    {
        GameObject obj = GameObject.Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/Build/diantiBg"), gameObject.transform);
    }

   
    private void updataBrandState()
    {
        mBrandCtrl.OnBrandInit(m_BuildId, buildObj.lv, m_OrderLayer);
        UpdateBuildSprite();
    }


    /// <summary>
    /// The level here comes from GetBuildLevel. BuildObjInit later calls OnBrandInit again with
    /// buildObj.lv and m_OrderLayer.
    /// </summary>
    private void InitBrand(int offset)
    {
        GameObject obj = GameObject.Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/Build/brand"), this.gameObject.transform);
        mBrandCtrl = obj.GetComponent<SLGBrandCtrl>();
        int buildLv = ManagerBase<DataManager>.Instance().GetModule<BuildModule>().GetBuildLevel(m_BuildId);
        mBrandCtrl.OnBrandInit(m_BuildId, buildLv, offset);
    }

    public void OpenDoor()
    {
        mOpenDoor.OnOpenDoor();
    }

    /// <summary>
    /// 建筑升级
    /// </summary>
    /// <param name="onj"></param>
    private void BuildUpgrade(object onj)
    {
        // The payload is unboxed to int, so a payload of another type throws InvalidCastException.
        if ((int)onj == m_BuildId)
        {
            updataBrandState();
        }
    }

    void setBuildInit()
    {
        // The marker starts hidden; updateIsPanel decides when it shows.
        isPanelObj = Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/Build/UpSprite"), this.gameObject.transform);
        isPanelObj.SetActive(false);

    }


    public override void OnClickTrigger()
    {
        base.OnClickTrigger();
        // A claimable reward opens StoreGetPanel with the building id in Amount; otherwise the
        // store panel opens with the raw id.
        if (dataModule.IsRewardClaimable(m_BuildId))
        {
            StatusFlags2 info = new StatusFlags2();
            info.Amount = m_BuildId;
            info.IsActive = false;
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.StoreGetPanel, info);
        }
        else
        {
            MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowUI(PanelType.ClothStorePanel, m_BuildId);
        }
    }

    public void CloseEffectItem()
    {
        // The glow is removed only after the reward is no longer claimable. The "isEnd" animation
        // plays first, and the object is destroyed 0.8 seconds later.
        if (!dataModule.IsRewardClaimable(m_BuildId))
        {
            if (EffectItem != null && effect != null)
            {
                effect.GetComponent<Animator>().SetTrigger("isEnd");
                EffectItem.AddComponent<DelayDestroy>().DelayTime(0.8f, EffectItemEnd);
            }
        }
    }

    private void EffectItemEnd()
    {
        Destroy(EffectItem);
    }

    void CreateEffectItem()
    {
        // The sorting orders put the icon (m_OrderLayer + 18) above the glow (m_OrderLayer + 17)
        // on the "land" layer. For example, an m_OrderLayer of 100 gives 117 and 118. The
        // container's prefab order is raised by m_OrderLayer + 10.
        if (dataModule.IsRewardClaimable(m_BuildId) && EffectItem == null)
        {
            // The store entry's ItemId picks the icon sprite row.
            int floorId = Singleton<GameConfigTable2>.Instance.FindStoreById(m_BuildId).ItemId;
            EffectItem = Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/Build/kongbai"), this.gameObject.transform);
            EffectItem.transform.localPosition = Vector3.zero;
            SpriteRenderer sr = EffectItem.GetComponent<SpriteRenderer>();
            sr.sortingOrder += (m_OrderLayer + 10);

            effect = Instantiate(ResourceLoadHelper.LoadEffectObject("guangxiao"), EffectItem.transform);
            effect.name = "effect";
            effect.transform.localPosition = Vector3.zero;
            SpriteRenderer m_SpriteEffect = effect.GetComponent<SpriteRenderer>();
            m_SpriteEffect.sortingLayerName = "land";
            m_SpriteEffect.sortingOrder = m_OrderLayer + 8 + 9;


            GameObject itemClock = new GameObject();
            itemClock.name = "item";
            itemClock.transform.SetParent(EffectItem.transform);
            itemClock.transform.localPosition = Vector3.zero;

            SpriteRenderer itemClockBg = itemClock.AddComponent<SpriteRenderer>();
            itemClockBg.sprite = ResourceLoadHelper.LoadResUiSpriteByRow(floorId);
            itemClockBg.sortingLayerName = "land";
            itemClockBg.sortingOrder = m_OrderLayer + 8 + 10;
        }
    }

    public override void BuildObjInit(int instId, int renderOffset)
    {
        // The base call runs first; the later steps read m_BuildId, m_OrderLayer and m_Sprite.
        base.BuildObjInit(instId, renderOffset);

        mOpenDoor = m_DoorRot.AddComponent<OpenDoor>();
        // Cached once, so GetDoorPos returns the door's position at init time even if the door
        // moves later.
        doorPos = mOpenDoor.transform.position;
        dataModule = ManagerBase<DataManager>.Instance().GetModule<BuildModule>();
        buildObj = dataModule.FindBuildObj(m_BuildId);
        EffectItem = null;
        InitLandItem();
        InitBrand(renderOffset);
        setBuildInit();//动效创建

        mBrandCtrl.OnBrandInit(m_BuildId, buildObj.lv, m_OrderLayer);
        
        // Applies the look for the current level without a particle effect.
        UpdateBuildLook();

        //用于初始化门
        SpriteObjects = new List<GameObject>();
        SpriteObjects.Add(m_Sprite);
        // Requires m_DoorRot to have at least one child.
        SpriteObjects.Add(m_DoorRot.transform.GetChild(0).gameObject);

        ApplySpriteOrder2();
    }

    private void InitEffectBgItem(List<GameObject> objPerList, int offset)
    {
        // Adds the offset to each renderer's existing order, using the SpriteRenderer when one
        // exists and any Renderer otherwise. For example, order 3 with offset 100 becomes 103.
        foreach (var item in objPerList)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer sr = item.GetComponent<SpriteRenderer>();
                sr.sortingOrder += offset;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder += offset;
            }
        }
    }

    private void InitBuildSprite(int buildId, int type, bool isParticle = true)
    {
        List<string> buildSpriteAddress = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).BackPath;
        List<string> buildAniAddress = Singleton<GameConfigTable2>.Instance.FindStoreById(buildId).BackAnPath;
        // The paths are used only when the list has exactly three entries, indexed by type 0 to 2.
        if (buildSpriteAddress.Count == 3)
        {
            //根据建筑类型设置建筑图片
            m_Sprite.GetComponent<SpriteRenderer>().sprite = ResourceLoadHelper.LoadBackSprite(buildSpriteAddress[type]);
            if (isParticle)
            {
                var particle = Instantiate(ResourceLoadHelper.LoadEffectObject("kongbai"), this.gameObject.transform);
                particle.AddComponent<DelayDestroy>().DelayTime(2);
            }
        }
        if (buildAniAddress.Count == 3 && m_BuildRoleAnF != null)
        {
            if (mRoleAnF != null)
            {
                Destroy(mRoleAnF);
            }
            mRoleAnF = GameObject.Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/Build/buildAn/" + buildAniAddress[type]), m_BuildRoleAnF.transform);

            // The list of sprite objects inside the animation, which are shifted into this
            // building's sorting range.
            List<GameObject> roleObjPerList = mRoleAnF.GetComponent<SLGGetBuildRoleObj>().GetRolrList();//获取动画里的实力图片

            InitEffectBgItem(roleObjPerList, m_OrderLayer);
        }
    }

    public Vector3 GetDoorPos()
    {
        return doorPos;
    }

    public void UpdateShow()
    {
        // Refreshes both the reward glow and the upgrade marker from the module's current state.
        CreateEffectItem();
        updateIsPanel();
    }

    private void updateIsPanel()
    {
        // The marker is visible exactly when CanUpgradeWithinCap is true.
        if (dataModule.CanUpgradeWithinCap(m_BuildId))
        {
            isPanelObj.SetActive(true);
        }
        else
        {
            isPanelObj.SetActive(false);
        }

    }

}
