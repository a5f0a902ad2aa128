/*
 * Shows a loading screen with a randomly picked background sprite and a fill bar that rises each
 * frame but stops at 0.8 until a load-finish message arrives. Either of two MessageManager events
 * fills the bar and hides the object 0.2 seconds later, and disabling unsubscribes and resets the
 * bar for the next showing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//加载界面
namespace MineNix
{
    public class LoadingPanel : MonoBehaviour
    {
        Image loadingImg;
        //读条速度
        float _increaseSpeed = 0.1f;

        bool isKoving = false;

        float timing = 0f;

        public List<Sprite> m_LoadingSprite = new List<Sprite>();

        public void OnEnable()
        {
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadTableFinish, LoadValueAll);
            ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_LoadFinish, LoadValueAll);
            // The bar is the first child's Image, and the random sprite goes on this object's own
            // Image, so m_LoadingSprite needs at least one entry.
            loadingImg = transform.GetChild(0).gameObject.GetComponent<Image>();
            int index = UnityEngine.Random.Range(0,m_LoadingSprite.Count);
            this.gameObject.GetComponent<Image>().sprite = m_LoadingSprite[index];
        }

        public void OnDisable()
        {
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_LoadTableFinish, LoadValueAll);
            ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_LoadFinish, LoadValueAll);
            loadingImg.fillAmount = 0;
            timing = 0;
        }

        private void Update()
        {
            // Raise first, then clamp: at speed 0.1 the bar reaches the 0.8 cap after about 8
            // seconds.
            LoadValue(_increaseSpeed);
            HalfLoad(loadingImg.fillAmount);
            if (timing <= 10)
            {
                timing += Time.deltaTime;
            }
        }


        IEnumerator LoadingDisable(float _timer)
        {
            yield return new WaitForSeconds(_timer);
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 读条速度
        /// </summary>
        /// <param name="_increaseSpeed"></param>
        private void LoadValue(float _increaseSpeed)
        {
            loadingImg.fillAmount += Time.deltaTime * _increaseSpeed;
        }
        /// <summary>
        /// 半读条
        /// </summary>
        /// <param name="_increaseSpeed"></param>
        public void HalfLoad(float _increaseSpeed)
        {
            // Once set by LoadValueAll, the 0.8 cap no longer applies.
            if (isKoving)
            {
                loadingImg.fillAmount = _increaseSpeed;
            }
            else
            {
                if (_increaseSpeed > 0.8)
                {
                    loadingImg.fillAmount = 0.8f;
                }
                else
                {
                    loadingImg.fillAmount = _increaseSpeed;
                }
            }
        }


        /// <summary>
        /// 进入游戏删除加载界面
        /// </summary>
        /// <param name="obj"></param>
        public void LoadValueAll(object obj)
        {
            print("---------------------------读条");
            isKoving = true;
            loadingImg.fillAmount = 1;
            // The delay lets the full bar stay visible briefly, and deactivating then runs
            // OnDisable.
            StartCoroutine(LoadingDisable(0.2f));
        }

    }
}
