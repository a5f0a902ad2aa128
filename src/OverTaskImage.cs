/*
 * Shows a task's localized description and clones one reward entry per reward row, scaling each
 * count by the skill's task ratio when a skill is present.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OverTaskImage : MonoBehaviour
{
    public UnityEngine.UI.Text m_Des;

    public GameObject m_ItemAll;
    public GameObject m_ItemObj;

    public void ShowDes(int taskId)
    {
        LevelTaskData taskData = Singleton<GameDataTable2>.Instance.FindTaskRow(taskId);
        this.gameObject.SetActive(true);
        m_Des.text = LocalizedTextLookup.GetText(taskData.TaskDescribe);

        List<RewardItem> rewards = taskData.Rewards;
        for (int i = 0; i < rewards.Count; i++)
        {
            // Each reward gets its own clone of the template, parented under m_ItemAll and then
            // activated.
            GameObject itemObj = GameObject.Instantiate(m_ItemObj, m_ItemAll.transform);
            itemObj.SetActive(true);
            RewardItem reward = rewards[i];
            float multiplier = 1;
            if (ManagerLocator.CatalogAccess.HasSkill())
            {
                multiplier = ManagerLocator.CatalogAccess.Skill.taskRatio;
            }
            // Math.Round rounds halves to even: 5 items at ratio 1.5 gives 7.5, so 8, while 3 at
            // 1.5 gives 4.5, so 4.
            int count = (int)Math.Round(reward.ItemNum * multiplier);
            itemObj.GetComponent<CompleteTaskGetItem>().TaskGetItemInit(reward.ItemId, count);
        }
    }
}
