/*
 * A clickable panel for finished tasks: OnShowComplete gathers every task whose state is 2, shows
 * each in an OverTaskImage slot, removes it from the scheduler and may top up new tasks. Clicking
 * the panel hides it and resets the gift image.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;


public class CompleteTask : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject m_GiftObj;
    /// <summary>
    /// Indexed in step with the finished tasks, so it needs at least as many slots as there are
    /// tasks in state 2 at once.
    /// </summary>
    public List<GameObject> m_OverImageList;
    void Start()
    {
        // OnDestroy removes this same listener.
        this.gameObject.GetComponent<Button>().onClick.AddListener(OnGiftImageInit);
    }
    private void OnDestroy()
    {
        this.gameObject.GetComponent<Button>().onClick.RemoveListener(OnGiftImageInit);
    }
    public void OnShowComplete()
    {
        // Keys are gathered first and removed in a later loop, so Tasks is not changed while it is
        // being enumerated.
        List<int> taskInfoList = new List<int>();
        foreach (var item in MineNix.ManagerBase<DataManager>.Instance().GetModule<TaskScheduler>().Tasks)
        {
            if (item.Value.state == 2)
            {
                taskInfoList.Add(item.Key);
            }
        }
        // With no finished tasks, the panel closes at once instead of showing empty.
        if (taskInfoList.Count == 0)
        {
            OnGiftImageInit();
            return;
        }
        this.gameObject.SetActive(true);
        for (int i = 0; i < taskInfoList.Count; i++)
        {
            int k = taskInfoList[i];
            m_OverImageList[i].GetComponent<OverTaskImage>().ShowDes(k);
            MineNix.ManagerBase<DataManager>.Instance().GetModule<TaskScheduler>().RemoveTaskAndNotify(k);
            // Runs once per removed task, so three finished tasks mean three top-up calls while
            // freeNewTask is nonzero.
            if (ManagerLocator.AbilityModule.GetAbilityOrDefault0(BoostType.freeNewTask) != 0f)
            {
                MineNix.ManagerBase<DataManager>.Instance().GetModule<TaskScheduler>().TopUpRandomTasks();
            }
        }
    }

    public void OnGiftImageInit()
    {
        this.gameObject.SetActive(false);
        m_GiftObj.GetComponent<TaskGiftImage>().OnGiftImageInit();
    }
}
