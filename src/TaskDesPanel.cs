/*
 * A task detail panel: OnTaskDesInit stores the task id, gets the task scheduler, and fills the
 * description, quality icon, reward entries and change-button icon from the task's table row. The
 * give button removes that task. The change buttons remove it and top up random tasks, either
 * directly when the freeNewTask boost is non-zero or after a task ad. Every action ends by
 * deactivating the panel, and OnDisable then destroys the spawned reward entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class TaskDesPanel : MonoBehaviour
{
    public Button m_ChangeBtn;
    public Button m_GiveBtn;
    public Image m_OrderImage;
    public Text m_Des;
    public Button m_BackBtn;
    public GameObject m_RewardObj;
    public GameObject m_RewardItem;
    public GameObject m_MovieImage;
    public GameObject m_KeyImage;
    public GameObject m_NormalObj;
    public Button m_FreeChangeBtn;
    /// <summary>
    /// Task id from OnTaskDesInit, passed back to the scheduler when the task is given up or
    /// changed.
    /// </summary>
    private int uiIndex = 0;
    /// <summary>
    /// Stays null until OnTaskDesInit runs, so the give and change handlers depend on that call
    /// happening first.
    /// </summary>
    private TaskScheduler taskModule = null;
    /// <summary>
    /// Indexed by Quality - 1: quality 1 picks "icon_task2" and quality 3 picks "icon_task0"; any
    /// other quality is out of range.
    /// </summary>
    private List<string> sprite = new List<string>
    {
        "icon_task2",
        "icon_task1",
        "icon_task0",
    };

    private void Start()
    {
        m_GiveBtn.onClick.AddListener(OnGiveClick);
        m_BackBtn.onClick.AddListener(ClosePanel);
        m_ChangeBtn.onClick.AddListener(OnChangeClick);
        m_FreeChangeBtn.onClick.AddListener(OnChangeClick);
        // The boost is read once here to choose which change button is shown; it is not re-checked
        // while the panel stays alive.
        if (ManagerLocator.AbilityModule.GetAbilityOrDefault0(BoostType.freeNewTask) != 0f)
        {
            m_NormalObj.SetActive(false);
            m_FreeChangeBtn.gameObject.SetActive(true);
        }
        else
        {
            m_NormalObj.SetActive(true);
            m_FreeChangeBtn.gameObject.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        m_GiveBtn.onClick.RemoveListener(OnGiveClick);
        m_BackBtn.onClick.RemoveListener(ClosePanel);
        m_ChangeBtn.onClick.RemoveListener(OnChangeClick);
        m_FreeChangeBtn.onClick.RemoveListener(OnChangeClick);
    }

    public void OnTaskDesInit(int taskId)
    {
        uiIndex = taskId;
        taskModule = DataManager.Instance().GetModule<TaskScheduler>();
        LevelTaskData taskTable = Singleton<GameDataTable2>.Instance.FindTaskRow(taskId);
        m_Des.text = LocalizedTextLookup.GetText(taskTable.TaskDescribe);
        m_OrderImage.sprite = ResourceLoadHelper.LoadResUiSpriteByPath(sprite[taskTable.Quality - 1]);
        ShowRewards(taskTable.Rewards);
        RefreshChangeIcon();
    }

    private void ShowRewards(List<RewardItem> rewardList)
    {
        foreach (RewardItem reward in rewardList)
        {
            // Rewards with item id 0 are skipped and get no entry.
            if (reward.ItemId != 0)
            {
                GameObject taskDesReward = GameObject.Instantiate(m_RewardItem, m_RewardObj.transform);
                taskDesReward.GetComponent<TaskDesReward>().RewardItemInit(reward.ItemId, reward.ItemNum);
                taskDesReward.SetActive(true);
            }
        }
    }

    private void RefreshChangeIcon()
    {
        // Owning at least one of this item shows the key icon instead of the movie icon.
        if (DataManager.Instance().GetModule<ItemStockController>().GetOwnedCount(4400019) >= 1)
        {
            m_MovieImage.SetActive(false);
            m_KeyImage.SetActive(true);
        }
        else
        {
            m_MovieImage.SetActive(true);
            m_KeyImage.SetActive(false);
        }
    }

    private void OnChangeClick()
    {
        if (ManagerLocator.DataStore.GetModule<AbilityTimeModule>().GetAbilityOrDefault0(BoostType.freeNewTask) != 0f)
        {
            ChangeTask();
        }
        else
        {
            // ChangeTask is passed as the callback, so the task is only replaced through the ad
            // path.
            AdMgr.Instance().NowShowTaskAd(ChangeTask);
        }
    }

    private void ChangeTask()
    {
        Debug.Log("更换======任务");
        taskModule.RemoveTaskAndNotify(uiIndex);
        taskModule.TopUpRandomTasks();
        ClosePanel();
    }

    private void OnGiveClick()
    {
        taskModule.RemoveTaskAndNotify(uiIndex);
        ClosePanel();
    }

    private void ClosePanel()
    {
        gameObject.SetActive(false);
    }

    private void OnDisable()
    {
        // Walks from the last child down so each removal leaves the indices still to visit
        // unchanged; the child at index 0 is left in place.
        for (int i = m_RewardObj.transform.childCount - 1; i > 0; i--)
        {
            Destroy(m_RewardObj.transform.GetChild(i).gameObject);
        }
    }
}
