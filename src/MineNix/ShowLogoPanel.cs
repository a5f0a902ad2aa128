/*
 * Plays a sequence of logos behind a black overlay. Each logo fades in as the overlay's
 * CanvasGroup alpha drops, holds for ten seconds, then the overlay fades back to opaque and the
 * next logo is swapped in. Update drives this with the m_IsRevealing and m_IsHiding flags, and a
 * coroutine sets the hide flag after the hold. Once the last logo is showing it stays revealed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MineNix
{
    public class ShowLogoPanel : MonoBehaviour
    {
        public GameObject m_BlackPanel;
        public List<GameObject> m_GameList = new List<GameObject>();
        private void Start()
        {
            ResetLogos();
            ApplyRuntimeSettings();
        }

        /// <summary>
        /// Overlay opacity shared by both fades; it starts opaque so the first logo is revealed
        /// from black.
        /// </summary>
        private float m_BlackAlpha = 1f;
        private void ResetLogos()
        {
            m_CurrentIndex = 0;
            for (int a = 0; a < m_GameList.Count; a++)
            {
                if (a == 0)
                {
                    m_GameList[a].SetActive(true);
                }
                else
                {
                    m_GameList[a].SetActive(false);
                }
            }
            m_IsRevealing = true;
            m_IsHiding = false;
            m_BlackPanel.SetActive(true);
        }
        private bool m_IsRevealing;
        private bool m_IsHiding;
        private int m_CurrentIndex;
        private void Update()
        {
            if (m_IsRevealing)
            {
                if ((m_BlackAlpha > 0f))
                {
                    DecreaseBlackAlpha();
                }
                else if (m_GameList[(m_GameList.Count - 1)].activeSelf == false)
                {
                    // Reached only while the last logo is still inactive, so the final logo never
                    // starts another hold; clearing the flag first stops the coroutine being
                    // started every frame.
                    m_IsRevealing = false;
                    StartCoroutine(WaitBeforeHide(10f));
                }
            }
            if (m_IsHiding)
            {
                if ((m_BlackAlpha < 1f))
                {
                    IncreaseBlackAlpha();
                    return;
                }
                // The swap waits until the overlay is fully opaque, so it happens out of sight.
                m_GameList[m_CurrentIndex].SetActive(false);
                m_CurrentIndex++;
                m_GameList[m_CurrentIndex].SetActive(true);
                m_IsHiding = false;
                m_IsRevealing = true;
            }
        }
        private void IncreaseBlackAlpha()
        {
            // At 0.5 per second a full fade takes about two seconds.
            m_BlackAlpha += Time.deltaTime * 0.5f;
            m_BlackPanel.transform.GetComponent<CanvasGroup>().alpha = m_BlackAlpha;
        }
        private IEnumerator WaitBeforeHide(float delay)
        {
            yield return new WaitForSeconds(delay);
            m_IsHiding = true;
        }

        private void ApplyRuntimeSettings()
        {
            Time.timeScale = 1f;
            Application.targetFrameRate = 60;
            // -1 equals SleepTimeout.NeverSleep, keeping the screen on.
            Screen.sleepTimeout = -1;
        }
        private void DecreaseBlackAlpha()
        {
            m_BlackAlpha -= Time.deltaTime * 0.5f;
            m_BlackPanel.transform.GetComponent<CanvasGroup>().alpha = m_BlackAlpha;
        }
    }
}
