/*
 * Counts frames in Update and turns them into FPS design events. Start launches two coroutines.
 * One calls CheckCriticalFPS every FpsCirticalSubmitInterval seconds, tallying low-FPS intervals
 * in the static criticalFpsCount. The other calls SubmitFPS every 30 seconds to send the average
 * FPS since its last measurement plus the pending critical tally, then reset them. Each loop ends
 * once its flag is off or GameAnalytics.GKBAMPDLAAH is null, and Start does not restart it.
 */
using System.Collections;
using UnityEngine;

namespace GameAnalyticsSDK.Events
{
    /// <summary>
    /// Add GA_SpecialEvents component to a gameobject if you want the SDK to 
    /// submit FPS (design events).
    /// </summary>
    public class GA_SpecialEvents : MonoBehaviour
    {
        // Average FPS
        private static int frameCountAvg;
        private static float lastUpdateAvg;

        // Critical FPS
        private int frameCountCrit;
        private float lastUpdateCrit;
        /// <summary>
        /// Static, so it is shared by every instance and readable from the static SubmitFPS; it
        /// counts intervals measured at or below FpsCriticalThreshold.
        /// </summary>
        private static int criticalFpsCount;

        private IEnumerator CheckCriticalFpsRoutine()
        {
            while (Application.isPlaying && GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsCritical)
            {
                yield return new WaitForSeconds((float)GameAnalytics.GKBAMPDLAAH.FpsCirticalSubmitInterval);
                CheckCriticalFPS();
            }
        }

        public void Start()
        {
            StartCoroutine(SubmitAverageFpsRoutine());
            StartCoroutine(CheckCriticalFpsRoutine());
        }

        private IEnumerator SubmitAverageFpsRoutine()
        {
            while (Application.isPlaying && GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsAverage)
            {
                yield return new WaitForSeconds(30f);
                SubmitFPS();
            }
        }

        // Check critical FPS.
        public void CheckCriticalFPS()
        {
            if (GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsCritical)
            {
                var interval = Time.unscaledTime - lastUpdateCrit;
                // Under one second nothing is measured or reset, so frames keep accumulating into
                // the next check.
                if (interval >= 1f)
                {
                    // For example, 45 frames over 1.5 seconds gives 30 FPS.
                    var fps = frameCountCrit / interval;
                    lastUpdateCrit = Time.unscaledTime;
                    frameCountCrit = 0;

                    if (fps <= GameAnalytics.GKBAMPDLAAH.FpsCriticalThreshold)
                    {
                        criticalFpsCount++;
                    }
                }
            }
        }

        public static void SubmitFPS()
        {
            if (GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsAverage)
            {
                float interval = Time.unscaledTime - lastUpdateAvg;

                // Strictly over one second, unlike the critical check's at-least-one; at exactly
                // one second nothing is sent or reset.
                if (interval > 1f)
                {
                    float fps = frameCountAvg / interval;
                    lastUpdateAvg = Time.unscaledTime;
                    frameCountAvg = 0;

                    if (fps > 0f)
                    {
                        // The rate is truncated to a whole number, so 59.8 FPS is sent as 59.
                        GameAnalytics.NewDesignEvent("GA:AverageFPS", (float)(int)fps);
                    }
                }
            }


            if (GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsCritical)
            {
                // An event goes out only when at least one low interval was counted, and the tally
                // then restarts from zero.
                if (criticalFpsCount > 0)
                {
                    GameAnalytics.NewDesignEvent("GA:CriticalFPS", (float)criticalFpsCount);
                    criticalFpsCount = 0;
                }
            }
        }

        public void Update()
        {
            // Each counter grows only while its flag is on, matching the coroutine that reads it.
            if (GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsAverage)
            {
                frameCountAvg++;
            }

            if (GameAnalytics.GKBAMPDLAAH != null && GameAnalytics.GKBAMPDLAAH.SubmitFpsCritical)
            {
                frameCountCrit++;
            }
        }
    }
}
