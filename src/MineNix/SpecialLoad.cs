/*
 * Shows loading progress by sliding a bar left by the part of its width not yet filled. Until a
 * finish event arrives, Update raises progress by deltaTime times 0.1 each frame, and HalfLoad
 * holds it at 0.8 or below. Either load-finish event jumps the bar to full and hides the panel 1.5
 * seconds later. EnterUI must run first so the events are registered and the bar width is
 * captured.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

namespace MineNix
{
    public class SpecialLoad : UIPanelBase
    {
        public Transform m_PercentBar;
        private float Long;// 读条长度
        private bool isFinish; // 是否完成读条
        private float Timer;
        private float Condition;
        private float UnLenth = 0.1f;

        public override void EnterUI(object args)
        {
            base.EnterUI(null);
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadTableFinish, LoadValueAll);
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadFinish, LoadValueAll);
            isFinish = false;
            // Read once here and then used as the bar's full travel distance.
            Long = m_PercentBar.GetComponent<RectTransform>().sizeDelta.x;
        }

        public override void LeaveUI()
        {
            base.LeaveUI();
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_LoadTableFinish, LoadValueAll);
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_LoadFinish, LoadValueAll);
            // Progress 0 moves the bar back by its whole width, so it starts empty next time.
            SetBarOffset(0f, Long);
            Timer = 0f;
        }

        public void LoadValueAll(object args)
        {
            print("+++++++++++++完成读条++++++++++++");
            isFinish = true;
            SetBarOffset(1f, Long);
            StartCoroutine(WaitThenHide(1.5f));
        }

        /// <summary>
        /// Values above 0.8 are written back into Condition as 0.8, so the bar never looks complete
        /// until a finish event arrives.
        /// </summary>
        public void HalfLoad(float progress)
        {
            if (progress <= 0.8f)
            {
                Condition = progress;
            }
            else
            {
                Condition = 0.8f;
            }
            SetBarOffset(Condition, Long);
        }

        private void Update()
        {
            if (!isFinish)
            {
                // At a rate of 0.1 per second, the bar reaches the 0.8 hold after about 8 seconds.
                AddProgress(UnLenth);
                HalfLoad(Condition);
            }
            if (Timer <= 10f)
            {
                Timer += Time.deltaTime;
            }
        }

        private void AddProgress(float speed)
        {
            if (Condition <= 1f)
            {
                Condition += Time.deltaTime * speed;
            }
        }

        private void SetBarOffset(float progress, float width)
        {
            // For example, a width of 400 at progress 0.25 gives an offset of 300, so the bar sits
            // at -300.
            float offset = width * (1f - progress);
            m_PercentBar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-offset, 0f);
        }

        private IEnumerator WaitThenHide(float delay) // 消失协程
        {
            yield return new WaitForSeconds(delay);
            LeaveUI();
            gameObject.SetActive(false);
        }
    }
}
