/*
 * Shows one state object for a role slot and, when a head index is given, sets the head sprite and
 * counts remaining seconds down. SetRoleImageInit picks the state and starts or stops counting;
 * Update then drives CountDown each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ClothStoreSetRoleImage : MonoBehaviour
{
    public List<GameObject> m_StateList;
    public Image m_HeadImage;
    public Text m_ResidualTime;

    bool IsCounting = false;
    long RemainingTime = 0;
    float timeValue = 0;

    void CountDown()
    {
        if (timeValue >= 1f)
        {
            // Resetting to zero drops any frame time past one second, so ticks run slightly slow.
            timeValue = 0f;
            // At zero the display stops changing, though IsCounting stays true.
            if (RemainingTime > 0)
            {
                RemainingTime--;
                ShowResidualTime(RemainingTime);
            }
        }
        else
        {
            timeValue += Time.deltaTime;
        }
    }

    private void Update()
    {
        if (IsCounting)
        {
            CountDown();
        }
    }

    /// <summary>
    /// index must be within m_StateList; head 0 stops counting but keeps the previous sprite and
    /// text.
    /// </summary>
    public void SetRoleImageInit(int index, int head = 0, long time = 0)
    {
        HideAllStates();

        m_StateList[index].SetActive(true);

        if (head != 0)
        {
            m_HeadImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(head);
            IsCounting = true;
            RemainingTime = time;
            timeValue = 0f;
            ShowResidualTime(RemainingTime);
        }
        else
        {
            IsCounting = false;
        }
    }

    void HideAllStates()
    {
        for (int i = 0; i < m_StateList.Count; ++i)
        {
            m_StateList[i].SetActive(false);
        }
    }

    void ShowResidualTime(long seconds)
    {
        m_ResidualTime.text = UnixTimeUtil.FormatClockText(seconds, 1);
    }
}
