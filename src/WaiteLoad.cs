/*
 * A loading-screen panel that shows a hint and one image per scheduled task. On entry it listens
 * for the load-finish event, picks a hint and spawns the task images. When that event arrives, it
 * waits two seconds and then leaves: it stops listening, hides itself and destroys the spawned
 * images.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


public class WaiteLoad : MineNix.UIPanelBase
{
    //Fields
    public GameObject m_AllTaskObj;
    public GameObject m_TaskObj;

    public Text m_TipText;
    private List<GameObject> taskObj;
    
    //加载任务
    private void LoadTaskImage()
    {
        List<IdValuePair>  resourceRates= new List<IdValuePair>();
        var loadTaskTable = Singleton<GameDataLoader>.Instance.GetRecordSet39();
        foreach (var item in loadTaskTable)
        {
            // Every record gets the same weight, so each hint has an equal share of the pick.
            IdValuePair rate = new IdValuePair(item.Key,1f);
            resourceRates.Add(rate);
        }

        int hintId = 0;
        // Only when the challenge total is exactly 10 is the fixed hint shown instead of a random
        // one.
        if (this.GetModule<PlayerRecordService>().GetChallengesTotal() == 10)
        {
            hintId = 25000;
        }
        else
        {
            int id = ChanceRoller.PickWeightedId(resourceRates);
            hintId = loadTaskTable[id].Description;
        }
        m_TipText.text = LocalizedTextLookup.GetText(hintId);


        // Rebuilt on each entry; LeaveUI destroys these objects, so EnterUI must run before it.
        taskObj = new List<GameObject>();
        foreach (var item in MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<TaskScheduler>().Tasks)
        {
            GameObject info = GameObject.Instantiate(m_TaskObj, m_AllTaskObj.transform);
            info.GetComponent<WaiteLoadTaskImage>().OnTaskImage(item.Value.taskId);
            info.SetActive(true);
            taskObj.Add(info);
        }
    }

    //Methods
    public override void EnterUI(object data = null)
    {
        base.EnterUI(data);
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Register(GameEventId.Event_LoadFinish, OnLoadFinish);
        LoadTaskImage();
    }
    
    public override void InitPanel(MineNix.UIManager uiMgr, MineNix.DataManager dataMgr)
    {
        base.InitPanel(uiMgr, dataMgr);
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        
        // Matches the registration in EnterUI, so a later load-finish event no longer triggers
        // this panel.
        MineNix.ManagerBase<MineNix.MessageManager>.Instance().Remove(GameEventId.Event_LoadFinish, OnLoadFinish);
        gameObject.SetActive(false);
        foreach (var item in taskObj)
        {
            Destroy(item);
        }
    }

    private void OnLoadFinish(object data)
    {
        // Keeps the loading screen up for two more seconds before leaving.
        StartCoroutine(ToAssignmentScene(2f));
    }

    IEnumerator ToAssignmentScene(float _timer)
    {
        yield return new WaitForSeconds(_timer);
        LeaveUI(); 
    }
}
