/*
 * Drives one chapter's stage map: AllStageInit binds each stage id from the chapter table to the
 * scene point at the same index, and the other methods look points up by id to update, light,
 * unlock or place a marker. AllStageInit must run first, since pointDic is only created there. The
 * start button, wired in Start and unwired in OnDestroy, needs 5 energy and a passing
 * ChapterProgressManager check before it closes the UI and sends the game-start message.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class OneChapterCtrl : MonoBehaviour
{
    public int m_ChapterId;

    public Button m_StartGameBtn;

    public Text m_ConsumeNumText;

    public GameObject m_PointAllObj;

    public List<GameObject> m_PointList;

    Dictionary<int, GameObject> pointDic;

    #region 通过id创建地图点
    /// <summary>
    /// m_PointList needs at least as many entries as the chapter's stage list, and a duplicate
    /// stage id makes Dictionary.Add throw; calling again replaces the dictionary.
    /// </summary>
    public void AllStageInit(System.Action<int> func, int stageId)
    {
        pointDic = new Dictionary<int, GameObject>();
        List<int> listStage = Singleton<ChapterTable>.Instance.RequireChapter(m_ChapterId).IPLLHNLLNCB;
        for (int i = 0; i < listStage.Count; ++i)
        {
            pointDic.Add(listStage[i], m_PointList[i]);
            m_PointList[i].GetComponent<StagePoint>().StagePointInit(listStage[i], func, stageId);
        }

        // The displayed cost matches the 5 energy checked in OnStartGameClick.
        m_ConsumeNumText.text = string.Concat(5);
    }
    public void AllStageUpdate(int stageId)
    {
        foreach (KeyValuePair<int, GameObject> it in pointDic)
        {
            it.Value.GetComponent<StagePoint>().UpdateStagePoint(stageId);
        }
    }
    public void SetStagePoint(int chapterId, int stageId, GameObject obj)
    {
        foreach (KeyValuePair<int, GameObject> it in pointDic)
        {
            // Matches only the point whose id equals stageId, reparenting obj under m_PointAllObj
            // and copying that point's anchored position.
            if (it.Key <= stageId && it.Key == stageId)
            {
                obj.transform.SetParent(m_PointAllObj.transform);
                obj.GetComponent<RectTransform>().anchoredPosition = it.Value.GetComponent<RectTransform>().anchoredPosition;
            }
        }
    }
    public void ShowLight(int stageId)
    {
        if (pointDic.ContainsKey(stageId))
        {
            pointDic[stageId].GetComponent<StagePoint>().ShowLight();
        }
    }
    public void UnlockRole(int stageId)
    {
        if (pointDic.ContainsKey(stageId))
        {
            pointDic[stageId].GetComponent<StagePoint>().ShowUnlock();
        }
    }
    public void SetStagePoint(int stageId)
    {
        if (pointDic.ContainsKey(stageId))
        {
            pointDic[stageId].GetComponent<StagePoint>().SetPointNo();
        }
    }
    #endregion

    #region Unity

    private void Start()
    {
        m_StartGameBtn.onClick.AddListener(OnStartGameClick);
    }

    void OnDestroy()
    {
        m_StartGameBtn.onClick.RemoveListener(OnStartGameClick);
    }

    // 开始关卡
    void OnStartGameClick()
    {
        // When HasEnergyToSpend(5) is false, this method does nothing and shows no tip.
        if (ManagerBase<DataManager>.Instance().GetModule<PlayerController>().HasEnergyToSpend(5))
        {
            int currentChapterID = m_ChapterId;

            if (ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().JLEBNHMAAOA(currentChapterID))
            {
                ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().EAOINODCFKL(currentChapterID);

                ManagerBase<UIManager>.Instance().CloseUI(false);
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.SLG_GamePanelStart);
            }
            else
            {
                string tips = LocalizedTextLookup.CLOHNOAGKEC(15039);
                ManagerBase<UIManager>.Instance().ShowTip(tips);
            }
        }
    }
    #endregion
}
