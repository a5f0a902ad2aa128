/*
 * Shows a titled list of received items: entering reads a PanelData argument, sets the title and
 * clones the item template under the parent once per entry, while the button closes the panel.
 */
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;
/// <summary>
/// 获取物品面板
/// </summary>

public class GetItemPanel : UIPanelBase
{
    public Button m_ThreeGetOneBtn;
    public GameObject m_ItemObj;
    public Transform m_ItemF;
    public Text m_TitleText;

    void OnclickClose()
    {
        CloseUI();
    }

    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);
        m_ThreeGetOneBtn.onClick.AddListener(OnclickClose);
        // The cast throws if param is not PanelData, and a null param fails on the next line.
        PanelData data = (PanelData)param;

        m_TitleText.text = data.Title;
        foreach (var item in data.Entries)
        {
            GameObject obj = Instantiate(m_ItemObj, m_ItemF);
            // Clones copy the template's active state, so each is activated here.
            obj.SetActive(true);
            obj.GetComponent<BackpackItem>().ItemInite(item.ItemId, item.Count, "x");
        }
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        // Pairs with the listener added in EnterUI, so re-entering doesn't stack close handlers.
        m_ThreeGetOneBtn.onClick.RemoveListener(OnclickClose);
    }
}

public class PanelData
{
    public string Title;
    public List<ItemEntry> Entries;
}

public class ItemEntry
{
    public int ItemId;
    public int Count;
}
