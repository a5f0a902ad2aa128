/*
 * Shows the player's item stock as a list of clickable entries and displays details for the
 * selected item. EnterUI adds the close listener and builds one entry per id-count pair by cloning
 * a template under the content container, while LeaveUI removes that listener. Each entry gets its
 * own ItemClickContext holding the panel and its pair, so a click passes that item's id to the
 * detail view.
 */
using Sirenix.Utilities;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MineNix;

public class BackpackPanel : UIPanelBase
{
    //道具
    public GameObject m_ItemObj;
    public GameObject m_ItemContent;
    public Button m_CloseBtn;
    public BackpackLookItem m_LookItem;

    private void OnCloseClick()
    {
        this.CloseUI();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        // The new delegate equals the one added in EnterUI by target and method, so the same
        // listener is removed.
        this.m_CloseBtn.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.OnCloseClick));
    }

    private void ShowItemInfo(int itemId)
    {
        this.m_LookItem.InitItemInfo(itemId);
    }

    public override void EnterUI(object data = null)
    {
        base.EnterUI(data);
        this.m_CloseBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnCloseClick));
        this.CreateItems();
    }

    private void CreateItems()
    {
        BackpackPanel.ItemClickContext clickContext;
        foreach (var current in DataManager.Instance().GetModule<ItemStockController>().ItemCounts)
        {
            // A fresh context per pair gives each button its own item; sharing one object would
            // make every button show the last item.
            clickContext = new BackpackPanel.ItemClickContext();
            clickContext.Panel = this;
            clickContext.item = current;
            GameObject current2 = UnityEngine.Object.Instantiate<GameObject>(this.m_ItemObj, this.m_ItemContent.transform);
            // The key is the item id and the value its count.
            current2.GetComponent<BackpackItem>().ItemInite(clickContext.item.Key, clickContext.item.Value, "");
            current2.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(clickContext.OnItemSelected));
            current2.SetActive(true);
        }
    }

    private sealed class ItemClickContext
    {
        public BackpackPanel Panel;
        public KeyValuePair<int, int> item;

        public void OnItemSelected()
        {
            // Only the id is passed, so the detail view does not get the count.
            this.Panel.ShowItemInfo(this.item.Key);
        }
    }

}
