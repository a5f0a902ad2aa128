/*
 * Fills one level line per upgrade-result string on entry, and closes the panel through UIManager
 * when the back button is pressed; the listener added on entry is removed on leave.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

//升级结果面板
public class UpResultPanel : UIPanelBase
{
    public GameObject m_UpAllImage;

    public Button m_BackBtn;

    //进入
    public override void EnterUI(object data = null)
    {
        base.EnterUI(data);
        m_BackBtn.onClick.AddListener(OnBackBtnClick);
        // data must be a List<string> with no more entries than m_UpAllImage has children.
        List<string> a = (List<string>) data;
        for (int i = 0; i < a.Count; i++)
        {
            Text text = m_UpAllImage.transform.GetChild(i).GetChild(0).GetComponent<Text>();
            // Index 0 gives "Lv.1", then spaces, a tab and a[0].
            text.text = "Lv." + (i + 1) + "     \t" + a[i];
        }
    }

    //离开
    public override void LeaveUI()
    {
        base.LeaveUI();
        m_BackBtn.onClick.RemoveListener(OnBackBtnClick);
    }

    //返回
    private void OnBackBtnClick()
    {
        ManagerBase<UIManager>.Instance().CloseUI(false);
    }
}
