/*
 * Runs a reward-box panel that is shown after a battle. OnGiftImageInit reads the battle unit's
 * Level: above zero it shows this panel with its prompt text and a voice clip, otherwise it passes
 * control to the settlement or end-novice panel depending on novice-guide progress. Clicking the
 * open button plays the box animation and, after one second, rolls Level weighted picks from the
 * current stage's box table, scales each count by the skill's boxRatio, spawns item views and
 * credits the item stock. Clicking close hides the panel and initializes the settlement panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class TaskGiftImage : MonoBehaviour
{
    public Button m_OneBtn;

    public Button m_TwoBtn;

    public GameObject m_ItemAllObj;

    public Text m_OneText;

    public GameObject m_SettlePanel;

    public GameObject m_EndNovicePanel;

    public GameObject m_ItemObj;

    public GameObject m_Content;

    /// <summary>
    /// Set to true on the first open and never cleared here, so the box opens once per instance.
    /// </summary>
    private bool m_IsOpened;

    /// <summary>
    /// Also serves as the number of reward draws passed to RollRewards.
    /// </summary>
    private int m_Level;

    public GameObject m_BoxImage;

    public GameObject m_BoxEffect;

    private void ShowRewards()
    {
        m_TwoBtn.gameObject.SetActive(value: true);
        m_ItemAllObj.SetActive(value: true);
        CreateRewardItems();
    }

    private void CreateRewardItems()
    {
        Dictionary<int, int> dictionary = RollRewards(m_Level);
        ItemStockController module = ManagerBase<DataManager>.Instance().GetModule<ItemStockController>();
        foreach (KeyValuePair<int, int> item in dictionary)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(m_ItemObj, m_Content.transform);
            // Without a skill the ratio stays 1 and counts are unchanged.
            float num = 1f;
            if (ManagerLocator.CatalogAccess.HasSkill())
            {
                num = ManagerLocator.CatalogAccess.Skill.boxRatio;
            }
            Debug.Log("fBoxRatio=" + num + "item.Value=" + item.Value);
            // Math.Round rounds halves to even, so a count of 3 with ratio 1.5 gives 4.5 and
            // becomes 4, not 5.
            int num2 = (int)Math.Round((double)((float)item.Value * num));
            Debug.Log("道具数量nEndItemNum=" + num2);
            gameObject.GetComponent<TaskGiftItem>().GiftItemInit(item.Key, num2);
            gameObject.SetActive(value: true);
            // The stock is credited with the same scaled count the item view displays.
            module.AddItemCount(item.Key, num2);
        }
    }

    public void OnGiftImageInit()
    {
        m_Level = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().Level;
        // A level of zero or less skips the box entirely.
        if (m_Level > 0)
        {
            base.gameObject.SetActive(value: true);
            m_ItemAllObj.SetActive(value: false);
            m_OneText.gameObject.SetActive(value: true);
            ManagerLocator.VoiceManagerAccess.ShowShort(1015);
        }
        else if (ManagerBase<DataManager>.Instance().GetModule<NoviceGuideController>().IsCurrentNoviceDone())
        {
            m_SettlePanel.GetComponent<SettlementImage>().SettlementInitData();
        }
        else
        {
            m_EndNovicePanel.GetComponent<EndNovice>().OnNoviceInit();
        }
    }

    private void OnCloseClick()
    {
        base.gameObject.SetActive(value: false);
        // The settlement panel is initialized only after this panel is hidden.
        m_SettlePanel.GetComponent<SettlementImage>().SettlementInitData();
    }

    private IEnumerator DelayCall(float time, Action end)
    {
        yield return new WaitForSeconds(time);
        end();
    }

    private void OnOpenBoxClick()
    {
        if (!m_IsOpened)
        {
            m_OneText.gameObject.SetActive(value: false);
            m_IsOpened = true;
            m_OneBtn.gameObject.SetActive(value: false);
            m_BoxEffect.SetActive(value: true);
            m_BoxImage.GetComponent<Animator>().SetTrigger("isOpen");
            ManagerLocator.VoiceManagerAccess.ShowShort(1016);
            // The delay lets the opening animation play before the items appear.
            StartCoroutine(DelayCall(1f, ShowRewards));
        }
    }

    private void Start()
    {
        m_OneBtn.onClick.AddListener(OnOpenBoxClick);
        m_TwoBtn.onClick.AddListener(OnCloseClick);
        m_BoxEffect.SetActive(value: false);
        m_OneBtn.gameObject.SetActive(value: true);
        m_TwoBtn.gameObject.SetActive(value: false);
    }

    /// <summary>
    /// Makes count independent weighted draws and tallies them by id; draws of 5, 7, 5 give {5: 2,
    /// 7: 1}, and a count of zero or less gives an empty dictionary.
    /// </summary>
    private Dictionary<int, int> RollRewards(int count)
    {
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        int currentStage = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().CurrentStage;
        StageConfig stageConfig = Singleton<ConfigTable9>.Instance.GetStage(currentStage);
        List<int> boxItemList = stageConfig.BoxItemList;
        List<int> itemWeightsList = stageConfig.ItemWeightsList;
        IdValuePair item;
        List<IdValuePair> sameItem = new List<IdValuePair>();
        for (int i = 0; i < boxItemList.Count; i++)
        {
            // The weight list is read by the same index as the item list, so it must be at least
            // as long or this throws.
            item = new IdValuePair(boxItemList[i], itemWeightsList[i]);
            sameItem.Add(item);
        }
        for (int j = 0; j < count; j++)
        {
            int key = ChanceRoller.PickWeightedId(sameItem);
            if (dictionary.ContainsKey(key))
            {
                dictionary[key]++;
            }
            else
            {
                dictionary.Add(key, 1);
            }
        }
        return dictionary;
    }

    private void OnDestroy()
    {
        // Mirrors the listeners added in Start.
        m_OneBtn.onClick.RemoveListener(OnOpenBoxClick);
        m_TwoBtn.onClick.RemoveListener(OnCloseClick);
    }
}
