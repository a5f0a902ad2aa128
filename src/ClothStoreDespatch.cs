/*
 * Drives a store panel's role display and item list from one build's data. OnClothStoreInit binds
 * the build id, loads its BuildObj and starts an empty item cache, so it must run before the other
 * methods. Each refresh (UpdateInfo, or OnSendRole after an assignment) first refills the fixed
 * role slots and the income text, then rebuilds a state per configured role, sorts it and reorders
 * the list items. Clicking an item opens the role info panel, which receives this object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ClothStoreDespatch : MonoBehaviour
{
    public List<GameObject> m_RoleList;
    public GameObject m_Content;
    public GameObject m_Item;
    public Text m_AllIncomText;
    public ClothStoreRoleInfo m_RoleInfoPanel;


    BuildModule module;
    BuildObj mData;

    int mBuildId;
    /// <summary>
    /// Maps a role id to its list item, so each role's item is created once and reused on later
    /// refreshes.
    /// </summary>
    Dictionary<int, GameObject> m_ItemDic;

    #region 服装店基础操作

    /// <summary>
    /// 服装店刷新方法入口
    /// </summary>
    /// <param name="buildId"></param>
    public void OnClothStoreInit(int buildId)
    {
        mBuildId = buildId;
        module = DataManager.Instance().GetModule<BuildModule>();
        mData = module.BuildObjects[mBuildId];
        m_ItemDic = new Dictionary<int, GameObject>();
        UpdateInfo();
    }

    #endregion

    #region 角色穿着更换

    //穿装备
    public void OnSendRole(int _threeFitId)
    {
        // The assignment goes first so that the refreshes after it read the changed build data.
        DataManager.Instance().GetModule<BuildModule>().AssignRoleWithShortTip(mBuildId, _threeFitId);
        ChanageRoleCloth();
        SortRoleCloth();
        m_RoleInfoPanel.UpdateRoleInfo();
    }
    #endregion

    #region 基础刷新状态

    public void UpdateInfo()
    {
        ChanageRoleCloth();
        SortRoleCloth();
    }

    #endregion

    #region 按脱戴状态排序(-1未拥有,1穿戴拥有，0废墟拥有，2脱戴拥有)
    /// <summary>
    /// 穿装备按脱戴状态排序
    /// </summary>
    void SortRoleCloth()
    {
        Dictionary<int, FriendsObj> allFriendList = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>().Friends;
        // Holds the ids of the roles configured for this store, and one list item is built or
        // updated per entry.
        List<int> HavefriendList = Singleton<GameConfigTable2>.Instance.FindStoreById(mBuildId).ENAIDHOILCH;
        List<ItemSlotSet> JudList = new List<ItemSlotSet>();

        for (int i = 0; i < HavefriendList.Count; i++)
        {
            ItemSlotSet slotSet = new ItemSlotSet();

            int currId = HavefriendList[i];

            slotSet.ItemIdA = currId;
            // The level is kept next to the id, together with the state stored in ItemIdB, for the
            // comparer that sorts the list.
            slotSet.ItemLevel = Singleton<ConfigTable7>.Instance.GetCostume(currId).PCIDBKHFKAM;

            // States are decided in this order: not in Friends gives -1, already assigned to this
            // build gives 1, a nonzero endFatigueTime gives 0, and otherwise 2.
            if (allFriendList.ContainsKey(currId))
            {
                if (mData.roleStartTimeDic.ContainsKey(currId))
                {
                    //穿着拥有
                    slotSet.ItemIdB = 1;
                }
                else if (allFriendList[currId].endFatigueTime != 0)
                {
                    //废墟拥有
                    slotSet.ItemIdB = (0);
                }
                else
                {
                    //脱掉拥有
                    slotSet.ItemIdB = 2;
                }
            }
            else
            {
                //等待死亡
                slotSet.ItemIdB = (-1);
            }

            JudList.Add(slotSet);
        }

        //排序
        JudList.Sort(new RecordKeyComparer());

        //按状态排序
        foreach (var _item in JudList)
        {
            // Moving each item to the end in the sorted order leaves the children of m_Content in
            // that same order.
            SetClothItemState(_item.ItemIdA, _item.ItemIdB);
        }
    }

    #endregion

    #region 刷新视图状态

    /// <summary>
    /// 穿装备改变视图
    /// </summary>
    void ChanageRoleCloth()
    {
        int currentCloth = 0;
        float props = 0;

        int mdebRoleCount = mData.roleCount;

        foreach (var _item in mData.roleStartTimeDic)
        {
            long _currYushu = 0;

            // Remaining seconds are EGNLHFMLADH plus the start time minus now. For example, 3600 +
            // 1000 - 1600 = 3000.
            _currYushu = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(_item.Key).EGNLHFMLADH
                        + _item.Value - UnixTimeUtil.GetEpochSpanSeconds();

            m_RoleList[currentCloth].GetComponent<ClothStoreSetRoleImage>().SetRoleImageInit(1, _item.Key, _currYushu);
            props += MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>().GetTotalAttribute(_item.Key);
            currentCloth++;
        }

        currentCloth = mData.roleStartTimeDic.Count;

        m_AllIncomText.text = "+" + props;

        // Slots between the assigned count and roleCount are shown in state 0. m_RoleList must
        // hold at least as many entries as the largest of the assigned count, roleCount and 3.
        if (mdebRoleCount > currentCloth)
        {
            for (int i = currentCloth; i < mdebRoleCount; i++)
            {
                m_RoleList[i].GetComponent<ClothStoreSetRoleImage>().SetRoleImageInit(0, 0, 0);
                currentCloth++;
            }
        }

        if (currentCloth < 3)
        {
            // This pads the shown slots up to three with state 2. For example, one assigned role
            // and a roleCount of 2 give slot 0 state 1, slot 1 state 0 and slot 2 state 2.
            for (int i = 3 - currentCloth, k = 0; k < i; k++)
            {
                m_RoleList[currentCloth].GetComponent<ClothStoreSetRoleImage>().SetRoleImageInit(2, 0, 0);
                currentCloth++;
            }
        }
    }

    #endregion

    #region 状态维护

    private void SetClothItemState(int _roleId, int _updateType)
    {
        if (!m_ItemDic.ContainsKey(_roleId))
        {
            var item = GameObject.Instantiate(m_Item, m_Content.transform);
            item.GetComponent<ClothImageObj>().OnClothImageInit(_roleId, OnClothItemClick, _updateType);
            item.SetActive(true);
            m_ItemDic.Add(_roleId, item);
        }
        else
        {
            m_ItemDic[_roleId].GetComponent<ClothImageObj>().UpdateState(OnClothItemClick, _updateType);
            // A new item is already appended as the last child, so only reused items need to be
            // moved.
            m_ItemDic[_roleId].transform.SetAsLastSibling();
        }
    }

    #endregion

    #region 回调修改状态

    private void OnClothItemClick(int _roleId)
    {
        UnityEngine.Debug.Log("点击==" + _roleId);
        m_RoleInfoPanel.ClothStoreRoleInfoInit(_roleId, this);
    }

    #endregion
}
