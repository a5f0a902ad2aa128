/*
 * Loads and shows rewarded video ads through an Example component, and turns the SDK's results
 * into game events on the MessageManager. Each Load method first asks HttpUse whether the feature
 * is online. It then asks the SDK to load one slot with a per-slot callback and registers a
 * MessageEnvelope for that slot in _RewardAdDic. The callbacks find the envelope again from the
 * string the SDK passes back. They log and post a slot event when the ad shows, reload the same
 * slot when it closes, and post a shared failure event on a video error. Init must run first,
 * since it creates the dictionary and the SDK component every other method uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MineNix
{
    public class AdMgr : ManagerBase<AdMgr>
    {
        /// <summary>
        /// Created and initialised by Init and null until then, so loads, shows and banner calls
        /// made before Init dereference null.
        /// </summary>
        private Example _adSdk;

        //激励视频所有的事件回调
        private System.Action _RevivalCallBack;
        /// <summary>
        /// Loads the sign-in slot; when IsOnline reports the feature closed, nothing is loaded or
        /// registered.
        /// </summary>
        public void LoadDayShow()
        {
            //先判断功能是否打开
            ManagerBase<GameManager>.Instance().GetComponent<HttpUse>().IsOnline((isOpen) =>
            {
                if (!isOpen)
                    return;
                MessageEnvelope data = new MessageEnvelope();
                data.PrimaryText = "YOUR_SIGN_IN_AD_SLOT_ID";
                data.SecondaryText = "签到";
                data.MessageReceived = RewardDayShowCallBack;
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
                // Keyed by PrimaryText, the same slot id the SDK receives. The callbacks look the
                // entry up by the string the SDK hands back, so the two must match.
                _RewardAdDic[data.PrimaryText] = data;
            });
        }

        /// <summary>
        /// Maps a slot id to its envelope, so a callback can reload the same slot with the same
        /// label and handler. It is created in Init, so a store that runs before Init hits null.
        /// </summary>
        Dictionary<string, MessageEnvelope> _RewardAdDic;
        //签到广告的回调方法
        void RewardDayShowCallBack(AdResult message, string errorMsg)
        {
            // The indexer throws KeyNotFoundException if the returned string is not a registered
            // slot id, before any branch below runs.
            MessageEnvelope data = _RewardAdDic[errorMsg];

            if (message == AdResult.AdShow)
            {
                Debug.Log("广告播放完成=" + data.SecondaryText);
            }


            // Reloading with the stored envelope on close keeps an ad ready for the next show,
            // with the same callback attached.
            if (message == AdResult.AdClose)
            {
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
            }

            // The failure event carries no slot data, so listeners cannot tell from it which
            // reward failed.
            if (message == AdResult.VideoError)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_RewardFailure, null);
            }

            // The reward event is posted on AdShow, not on close; both AdShow blocks run for the
            // same message, the log first.
            if (message == AdResult.AdShow)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_DayShowVideo, null);
            }
        }

        /// <summary>
        /// Follows the same pattern as LoadDayShow for the challenge slot; its callback posts
        /// Event_Ad_VideoTime instead.
        /// </summary>
        public void LoadVideoTime()
        {
            //先判断功能是否打开
            ManagerBase<GameManager>.Instance().GetComponent<HttpUse>().IsOnline((isOpen) =>
            {
                if (!isOpen)
                    return;
                MessageEnvelope data = new MessageEnvelope();
                data.PrimaryText = "YOUR_CHALLENGE_AD_SLOT_ID";
                data.SecondaryText = "挑战";
                data.MessageReceived = RewardVideoTimeCallBack;
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
                _RewardAdDic[data.PrimaryText] = data;
            });
        }
        void RewardVideoTimeCallBack(AdResult message, string errorMsg)
        {
            MessageEnvelope data = _RewardAdDic[errorMsg];

            if (message == AdResult.AdShow)
            {
                Debug.Log("广告播放完成=" + data.SecondaryText);
            }


            if (message == AdResult.AdClose)
            {
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
            }

            if (message == AdResult.VideoError)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_RewardFailure, null);
            }
            if (message == AdResult.AdShow)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_VideoTime, null);
            }
        }

        /// <summary>
        /// This callback posts no slot event of its own. The reward is delivered through the action
        /// that NowShowTaskAd stores.
        /// </summary>
        public void LoadAddTask()
        {
            ManagerBase<GameManager>.Instance().GetComponent<HttpUse>().IsOnline((isOpen) =>
            {
                if (!isOpen)
                    return;
                Debug.Log("Load===增加任务");
                MessageEnvelope data = new MessageEnvelope();
                data.PrimaryText = "YOUR_ADD_TASK_AD_SLOT_ID";
                data.SecondaryText = "增加任务";
                data.MessageReceived = RewardAddTaskCallBack;
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
                // The indexer replaces the entry rather than duplicating it. That lets NowShowTaskAd call LoadAddTask again after a failed
                // show without throwing.
                _RewardAdDic[data.PrimaryText] = data;
            });
        }
        //任务广告的回调方法
        void RewardAddTaskCallBack(AdResult message, string errorMsg)
        {
            MessageEnvelope data = _RewardAdDic[errorMsg];

            if (message == AdResult.AdShow)
            {
                Debug.Log("广告播放完成=" + data.SecondaryText);
            }

            // 广告关闭后，开发者可以做自己想做的事情了.
            if (message == AdResult.AdClose)
            {
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
            }

            if (message == AdResult.VideoError)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_RewardFailure, null);
            }

            // Runs for every result, not only AdShow. The first callback that arrives while an
            // action is stored runs it, and clearing it right after makes later ones, such as an
            // AdClose following the AdShow, do nothing.
            _RevivalCallBack?.Invoke();
            _RevivalCallBack = null;
        }


        /// <summary>
        /// Callback for the slot loaded by LoadRevivalAd, which posts Event_Ad_Revival on show. Its
        /// reload on close passes null as the last argument instead of revivalCall.
        /// </summary>
        void RewardRevivalCallBack(AdResult message, string errorMsg)
        {
            MessageEnvelope data = _RewardAdDic[errorMsg];
            if (message == AdResult.AdShow)
            {
                Debug.Log("广告播放完成=" + data.SecondaryText);
            }

            if (message == AdResult.AdClose)
            {
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
            }

            if (message == AdResult.VideoError)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_RewardFailure, null);
            }

            if (message == AdResult.AdShow)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_Revival, null);
            }
        }

        /// <summary>
        /// Read by the IsOnline callback when that callback runs. If LoadRevivalAd is called again
        /// before then, the earlier load gets the newer action.
        /// </summary>
        Action<bool, string> revivalCall;
        /// <summary>
        /// The action is kept in a field and handed to the SDK with the load. Calling this again
        /// replaces the stored action. The entry is set through the indexer, so a second successful
        /// load replaces it.
        /// </summary>
        public void LoadRevivalAd(Action<bool, string> action)
        {
            revivalCall = action;
            //先判断功能是否打开
            ManagerBase<GameManager>.Instance().GetComponent<HttpUse>().IsOnline((isOpen) =>
            {
                if (!isOpen)
                    return;
                MessageEnvelope data = new MessageEnvelope();
                data.PrimaryText = "YOUR_REVIVAL_AD_SLOT_ID";
                data.SecondaryText = "复活";
                data.MessageReceived = RewardRevivalCallBack;
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, revivalCall);
                _RewardAdDic[data.PrimaryText] = data;
            });
        }


        /// <summary>
        /// Does nothing while GameManager's Enabled flag is true; otherwise it shows the banner
        /// requested by OnLoadBannerAd.
        /// </summary>
        public void ShowBannerAd()
        {
            if (ManagerBase<GameManager>.Instance().Enabled)
                return;
            Debug.Log("调用Banner");
            this._adSdk.ShowExpressBannerAd();
        }

        Action<bool, string> loadTurntableCAll;

        /// <summary>
        /// 加载立刻收益
        /// </summary>
        public void LoadNowIncome()
        {
            // Loads the instant-income slot; its callback posts Event_Ad_NowIncome on show.
            ManagerBase<GameManager>.Instance().GetComponent<HttpUse>().IsOnline((isOpen) =>
            {
                if (!isOpen)
                {
                    return;
                }
                MessageEnvelope data = new MessageEnvelope();
                data.PrimaryText = "YOUR_NOW_INCOME_AD_SLOT_ID";
                data.SecondaryText = "立刻收益";
                data.MessageReceived = RewardNowIncomeCallBack;
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);

                _RewardAdDic[data.PrimaryText] = data;
            });
        }
        //立刻收益广告的回调方法
        void RewardNowIncomeCallBack(AdResult message, string errorMsg)
        {
            MessageEnvelope data = _RewardAdDic[errorMsg];

            if (message == AdResult.AdShow)
            {
                Debug.Log("广告播放完成=" + data.SecondaryText);
            }


            if (message == AdResult.AdClose)
            {
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
            }

            if (message == AdResult.VideoError)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_RewardFailure, null);
            }
            if (message == AdResult.AdShow)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_NowIncome, null);
            }
        }

        /// <summary>
        /// Loads the turntable slot and passes loadTurntableCAll as the extra SDK argument;
        /// RewardIsTBCallBack handles its results.
        /// </summary>
        public void LoadTurntable()
        {
            ManagerBase<GameManager>.Instance().GetComponent<HttpUse>().IsOnline((isOpen) =>
            {
                if (!isOpen)
                {
                    return;
                }
                MessageEnvelope data = new MessageEnvelope();
                data.PrimaryText = "YOUR_TURNTABLE_AD_SLOT_ID";
                data.SecondaryText = "轮盘";
                data.MessageReceived = RewardIsTBCallBack;

                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, loadTurntableCAll);

                _RewardAdDic[data.PrimaryText] = data;
            });
        }

        void RewardIsTBCallBack(AdResult message, string errorMsg)
        {
            MessageEnvelope data = _RewardAdDic[errorMsg];

            if (message == AdResult.AdShow)
            {
                Debug.Log("广告播放完成=" + data.SecondaryText);
            }


            if (message == AdResult.AdClose)
            {
                _adSdk.LoadRewardAd(data.PrimaryText, data.SecondaryText, data.MessageReceived, null);
            }

            if (message == AdResult.VideoError)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_RewardFailure, null);
            }

            // Logged for every result the turntable callback receives, before the AdShow check.
            Debug.LogWarning("Ad_Turntable");
            if (message == AdResult.AdShow)
            {
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Ad_Turntable, null);
            }
        }

        /// <summary>
        /// Uses the same Enabled guard as ShowBannerAd. After closing, a new banner is requested at
        /// once so the next show has one.
        /// </summary>
        public void CloseBannerAd()
        {
            if (ManagerBase<GameManager>.Instance().Enabled)
                return;
            this._adSdk.CloseExpressBannerAd();
            this.OnLoadBannerAd();
        }

        /// <summary>
        /// Order matters: the dictionary and the SDK component must exist before AdInit starts the
        /// loads that use them.
        /// </summary>
        public void Init()
        {
            _RewardAdDic = new Dictionary<string, MessageEnvelope>();
            // AddComponent attaches a new Example on each call, so a second Init adds another SDK
            // component and replaces the dictionary.
            _adSdk = this.gameObject.AddComponent<Example>();
            _adSdk.AdInit();
            Debug.Log("初始化完成");
            AdInit();
        }

        /// <summary>
        /// Starts five reward loads and the banner load. The revival slot is not loaded here and
        /// waits for LoadRevivalAd. Reward loads wait on the IsOnline callback, while the banner
        /// load is requested directly.
        /// </summary>
        public void AdInit()
        {
            LoadDayShow();
            LoadVideoTime();
            LoadAddTask();
            LoadNowIncome();
            LoadTurntable();
            this.OnLoadBannerAd();
        }

        /// <summary>
        /// Stores action for RewardAddTaskCallBack only when the SDK reports the ad shown. On
        /// failure the slot is reloaded and action is dropped, so the caller gets no call for that
        /// attempt.
        /// </summary>
        public void NowShowTaskAd(Action action)
        {
            ShowReward("YOUR_ADD_TASK_AD_SLOT_ID", out bool result);
            if (!result)
            {
                LoadAddTask();
                return;
            }
            _RevivalCallBack = action;
        }

        /// <summary>
        /// Passes the slot id straight to the SDK; adShow ends up holding what ShowRewardAd
        /// reports.
        /// </summary>
        public void ShowReward(string packageName, out bool adShow)
        {
            adShow = false;
            _adSdk.ShowRewardAd(packageName, out adShow);
        }

        /// <summary>
        /// 加载Banner广告
        /// </summary>
        public void OnLoadBannerAd()
        {
            // Requests a banner from the SDK. It is called from AdInit and after each
            // CloseBannerAd, and unlike show and close it is not guarded by the Enabled flag.
            this._adSdk.LoadExpressBannerAd();
        }
    }
}
