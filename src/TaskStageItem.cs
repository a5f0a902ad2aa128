using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TaskStageItem : MonoBehaviour
{
    public GameObject m_PromptObj;
    /// <summary>
    /// Indexed by task Quality minus one, so Quality 1 shows "icon_task2" and Quality 3 shows
    /// "icon_task0"; Quality must be between 1 and 3 or the lookup throws.
    /// </summary>
    private List<string> OrderSprite = new List<string> { "icon_task2", "icon_task1", "icon_task0" };
    public GameObject m_NullTaskDes;
    public Text m_TaskDesText;
    public Image m_TaskOrder;

    public GameObject m_TaskDesPanel;//任务描述内容面板
    /// <summary>
    /// Kept so the click handler knows which task to open; 0 marks an empty slot.
    /// </summary>
    private int m_pid;//任务ID

    void Start()
    {
        //添加监听事件
        gameObject.GetComponent<Button>().onClick.AddListener(OpenTaskDes);
    }

    public void OnTaskInit(int pid)
    {
        m_pid = pid;
        if (pid!=0)
        {
            Debug.Log("任务单元ID="+pid);
            LevelTaskData taskTable = Singleton<GameDataTable2>.Instance.FindTaskRow(pid);
            // Quality 2 gives index 1, which is "icon_task1".
            SetOrder(taskTable.Quality - 1);
            SetTaskTipStates(LocalizedTextLookup.GetText(taskTable.TaskDescribe));
        }
        else
        {
            // The empty string makes SetTaskTipStates show the placeholder instead of the text and
            // order icon.
            SetTaskTipStates("");
        }
    }

    //设置顺序
    void SetOrder(int index)
    {
        m_TaskOrder.sprite = ResourceLoadHelper.LoadResUiSpriteByPath(OrderSprite[index]);
    }

    //文字状态
    void SetTaskTipStates(string taskDesc)
    {
        // An empty localized description also shows the placeholder, even when the slot has a
        // nonzero task ID.
        if (string.IsNullOrEmpty(taskDesc))
        {
            m_TaskDesText.gameObject.SetActive(false);
            m_TaskOrder.gameObject.SetActive(false);
            m_NullTaskDes.gameObject.SetActive(true);
        }
        else
        {
            m_TaskDesText.gameObject.SetActive(true);
            m_TaskDesText.text = taskDesc;
            m_TaskOrder.gameObject.SetActive(true);
            m_NullTaskDes.gameObject.SetActive(false);
        }
    }

    private void OpenTaskDes()
    {
        // Clicking an empty slot does nothing.
        if (m_pid != 0)
        {
            m_TaskDesPanel.SetActive(true);
            m_TaskDesPanel.GetComponent<TaskDesPanel>().OnTaskDesInit(m_pid);
        }
    }

    void OnDestroy()
    {
        // Unregisters the handler added in Start.
        gameObject.GetComponent<Button>().onClick.RemoveListener(OpenTaskDes);
    }
}
