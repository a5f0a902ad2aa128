/*
 * Builds the skin list when the panel opens. Each config entry becomes a record marked by whether
 * it is in Friends, the records are sorted by RecordKeyComparer, and each one gets a copy of
 * m_Item under m_Content. UpdateMark then asks every item to refresh its mark.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ChangeSkinPanel : UIPanelBase
{

    public GameObject m_Item;
    public GameObject m_Content;
    public Button m_BackBtn;

    /// <summary>
    /// This list is created in InitSkinItems, so UpdateMark works only after EnterUI has run.
    /// </summary>
    private List<GameObject> m_AIMachineItems;

    public override void EnterUI(object objs = null)
    {
        base.EnterUI(objs);

        // This listener is paired with the RemoveListener in LeaveUI, so reopening the panel does
        // not stack handlers.
        m_BackBtn.onClick.AddListener(OnBackBtnClick);
        InitSkinItems();

        UpdateMark();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();

        m_BackBtn.onClick.RemoveListener(OnBackBtnClick);
    }

    private void OnBackBtnClick()
    {
        UIManager.Instance().CloseUI(false);
    }

    private void InitSkinItems()
    {
        var aiMachineDict = Singleton<FriendConfigTable>.Instance.Entries;
        var fmDict = DataManager.Instance().GetModule<FriendsSystem>().Friends;
        m_AIMachineItems = new List<GameObject>();

        List<ItemSlotSet> tmpAIMachines = new List<ItemSlotSet>();
        int curId = DataManager.Instance().GetModule<FriendsSystem>().CurrentSkinId;
        foreach (var pair in aiMachineDict)
        {
            ItemSlotSet aIMachine = new ItemSlotSet();
            aIMachine.ItemIdA = pair.Value.FriendId;
            aIMachine.ItemLevel = Singleton<ConfigTable7>.Instance.GetCostume(aIMachine.ItemIdA).Quality;
            // Entries missing from Friends get ItemIdB -1 and keep the default ItemCount. Entries
            // found there take lv as ItemCount and get ItemIdB 3 if they are the current skin,
            // otherwise 2.
            if (fmDict.ContainsKey(aIMachine.ItemIdA))
            {
                aIMachine.ItemCount = fmDict[aIMachine.ItemIdA].lv;
                if (aIMachine.ItemIdA == curId)
                {
                    aIMachine.ItemIdB = 3;
                }
                else
                {
                    aIMachine.ItemIdB = 2;
                }
            }
            else
            {
                aIMachine.ItemIdB = -1;
            }

            tmpAIMachines.Add(aIMachine);
        }

        tmpAIMachines.Sort(new RecordKeyComparer());

        foreach (var machine in tmpAIMachines)
        {
            GameObject go = Instantiate(m_Item, m_Content.transform);
            // The clone copies the template's active state, so it is activated explicitly.
            go.SetActive(true);
            go.GetComponent<ChangeSkinItem>().OnSkinInit(machine.ItemIdA);
            m_AIMachineItems.Add(go);
        }
    }

    public void UpdateMark()
    {
        foreach (var item in m_AIMachineItems)
        {
            item.GetComponent<ChangeSkinItem>().OnMarkUpdate();
        }
    }
}
