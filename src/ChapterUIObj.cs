/*
 * Drives one chapter card in a chapter-selection screen. OnChapterInit loads the chapter's config,
 * wires the image button and then calls UnlockLevel before TaskDes, because TaskDes reads the
 * isUnlock and mCurStageId values that UnlockLevel sets. The unlock button checks the first unlock
 * condition of the chapter's first stage, unlocks it, plays the lock animation and refreshes the
 * card two seconds later. The start button needs 5 energy and an unlocked chapter before it enters
 * the chapter, closes the UI and sends the game-start message. Button listeners are attached in
 * OnEnable and detached in OnDisable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ChapterUIObj : MonoBehaviour
{
    public Text m_NameText;
    public Image m_ChapterImage;
    public Text m_TaskDesText;
    public Button m_UnlockBtn;
    public Button m_StartBtn;
    public Text m_GoldNumText;//下个挑战关卡需要花费的金币

    public GameObject m_LockObj;

    public GameObject m_StageInfoObj;//关卡信息

    ChapterProgressManager mChapterLockData;//章节解锁数据
    static string COLOR_UN_LOCK = "7D7D7D";//灰化颜色值

    int mChapterId;//当前的章节ID
    int mCurStageId;//当前的关卡ID
    ChapterData stageData;//当前的章节数据
    /// <summary>
    /// 是否已经解锁
    /// </summary>
    bool isUnlock;//当前章节是否已经解锁

    Button mChapterImageBtn;

    public void OnChapterInit(int chapterId, int oldChapterId)
    {
        // The red dot is switched off only when the chapter actually changes; re-initialising the
        // same chapter leaves it as it was.
        if (chapterId != oldChapterId) m_UnlockBtn.GetComponent<ShowRedDotUI>().enabled = false;//章节切换需要关闭红点提示
        mChapterLockData = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>();
        mChapterId = chapterId;
        stageData = Singleton<ChapterTable>.Instance.RequireChapter(mChapterId);
        mChapterImageBtn = m_ChapterImage.GetComponent<Button>();
        // This listener is detached in OnDisable, not in OnEnable's counterpart pairing like the
        // other two buttons.
        mChapterImageBtn.onClick.AddListener(ChapterImageBtn);
        UnlockLevel();
        TaskDes();
    }

    private void ChapterImageBtn()
    {
        m_StageInfoObj.SetActive(true);
        m_StageInfoObj.GetComponent<StageInfo>().StageInfoInit(mCurStageId);
    }

    private void OnStartBtnClick()
    {
        // With less than 5 energy the click does nothing and shows no tip.
        if (ManagerBase<DataManager>.Instance().GetModule<PlayerController>().HasEnergyToSpend(5))
        {
            int chapter = mChapterId;
            if (ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().IsChapterUnlocked(chapter))
            {
                ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().EnterChapter(chapter);//进入章节
                ManagerBase<UIManager>.Instance().CloseUI(false);
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.SLG_GamePanelStart);
            }
            else
            {
                ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.GetText(15039));
            }
        }
    }

    private void OnBtnUnlockClick()
    {
        UnlockCurStage();
    }

    /// <summary>
    /// 解锁关卡
    /// </summary>
    private void UnlockCurStage()
    {
        List<Unlock> conditions = Singleton<ConfigTable9>.Instance.GetStage(mCurStageId).Unlocks;
        // Only the first entry of the condition list is consulted.
        bool isFinished = mChapterLockData.IsRequirementMet(conditions[0].UnlockType, conditions[0].UnlockId);
        if (isFinished)
        {
            // If UnlockStage returns false, nothing is shown and the listener stays attached.
            if (mChapterLockData.UnlockStage(mCurStageId))
            {
                ManagerLocator.VoiceManagerAccess.ShowShort(1020);
                m_LockObj.GetComponent<Animator>().SetTrigger("isOn");
                // Detaching stops further unlock clicks while the animation plays; OnEnable
                // attaches it again the next time the object is enabled.
                m_UnlockBtn.onClick.RemoveListener(OnBtnUnlockClick);
                // Invoke finds the method by its name string, so this string must match the
                // refresh method below; the two-second delay lets the lock animation play before
                // the card is redrawn.
                Invoke("NCCHPMNEPIJ", 2f);
            }
        }
        else
        {
            ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.GetText(15067));
        }
    }

    /// <summary>
    /// Recomputes the lock state and text after a stage unlock, so the card switches to its
    /// unlocked layout.
    /// </summary>
    private void NCCHPMNEPIJ()
    {
        UnlockLevel();
        TaskDes();
    }

    /// <summary>
    /// 解锁章节
    /// </summary>
    void UnlockLevel()
    {
        isUnlock = mChapterLockData.IsChapterUnlocked(mChapterId);
        // The card always works on the chapter's first level, so the unlock price, the conditions
        // and the stage info all come from that stage.
        mCurStageId = stageData.LevelIds[0];
        m_ChapterImage.sprite = ResourceLoadHelper.LoadResUiSpriteById(mChapterId);
        m_NameText.text = LocalizedTextLookup.GetText(stageData.NameId);

        if (isUnlock)
        {
            m_ChapterImage.color = new Color(1f, 1f, 1f, 1f);//已解锁颜色
            mChapterImageBtn.interactable = true;//开启点击按钮
            m_UnlockBtn.gameObject.SetActive(false);
            m_StartBtn.gameObject.SetActive(true);
            m_LockObj.SetActive(false);
        }
        else
        {
            m_ChapterImage.color = new Color(0.5f, 0.5f, 0.5f, 1f);//未解锁灰化颜色
            mChapterImageBtn.interactable = false;//关闭点击按钮
            m_UnlockBtn.gameObject.SetActive(true);
            m_StartBtn.gameObject.SetActive(false);
            m_LockObj.SetActive(true);
            int unlockGoldNum = Singleton<ConfigTable9>.Instance.GetStage(mCurStageId).MoneyConsume;
            // Concatenating with an empty string turns the integer cost into text.
            m_GoldNumText.text = "" + unlockGoldNum;
        }
    }

    /// <summary>
    /// 任务描述
    /// </summary>
    void TaskDes()
    {
        if (isUnlock)
        {
            List<int> childID = stageData.StatisIds;
            // If the chapter has no statistic ids, the description text is left unchanged.
            if (childID.Count > 0)
            {
                AchievementManager achieveMgr = ManagerLocator.DataStore.GetModule<AchievementManager>();
                string m = "";
                foreach (int tmpId in childID)
                {
                    string curDes = LocalizedTextLookup.GetText(Singleton<GameConfigTable>.Instance.FindStatEntry(tmpId).Name);
                    int num = achieveMgr.GetProgress(tmpId);
                    // Each name is a format string filled with its progress, e.g. "Kills {0}" with
                    // progress 3 gives "Kills 3", and every line, the last included, ends with a
                    // newline.
                    m += string.Format(curDes, num) + "\n";
                }
                m_TaskDesText.text = m;
            }
        }
        else
        {
            Unlock tmp = Singleton<ConfigTable9>.Instance.GetStage(mCurStageId).Unlocks[0];
            bool isFinished = mChapterLockData.IsRequirementMet(tmp.UnlockType, tmp.UnlockId);
            ChapterLockTaskDes(tmp, isFinished);
        }
    }

    /// <summary>
    /// 解锁条件描述
    /// </summary>
    void ChapterLockTaskDes(Unlock condition, bool isFinished)
    {
        string des = "";
        int num = 0;
        // An UnlockId of 0 returns early and leaves the previous description in place.
        if (condition.UnlockId == 0)
        {
            return;
        }
        // Type 1 reads an achievement; every other type is treated as a stage task.
        if (condition.UnlockType == 1)
        {
            des = LocalizedTextLookup.GetText(Singleton<ConfigTable6>.Instance.FindAchievementById(condition.UnlockId).NameId);
            num = ManagerBase<DataManager>.Instance().GetModule<AchievementManager>().GetRequirementProgress(condition.UnlockId);
        }
        else
        {
            des = LocalizedTextLookup.GetText(Singleton<GameDataTable2>.Instance.FindTaskRow(condition.UnlockId).TaskDescribe);
            // A task with no entry in StageTasks yet shows progress 0.
            if (mChapterLockData.StageTasks.ContainsKey(condition.UnlockId))
            {
                num = mChapterLockData.StageTasks[condition.UnlockId].nowNum;
            }
            else
            {
                num = 0;
            }
        }
        string taskDes = string.Format(des, num);
        string finishDes = "";
        if (isFinished)
        {
            // When the condition is met, a completion line is added below the progress text.
            finishDes = "\n" + LocalizedTextLookup.GetText(15040);
        }
        m_TaskDesText.text = taskDes + finishDes;
    }

    /// <summary>
    /// Attaching here and detaching in OnDisable keeps exactly one listener per button across
    /// repeated enable and disable cycles.
    /// </summary>
    void OnEnable()
    {
        m_UnlockBtn.onClick.AddListener(OnBtnUnlockClick);
        m_StartBtn.onClick.AddListener(OnStartBtnClick);
    }

    void OnDisable()
    {
        m_UnlockBtn.onClick.RemoveListener(OnBtnUnlockClick);
        m_StartBtn.onClick.RemoveListener(OnStartBtnClick);
        mChapterImageBtn.onClick.RemoveListener(ChapterImageBtn);
    }
}
