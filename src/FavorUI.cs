/*
 * Each frame while draining, lowers the mask image's fill by one unit per second of game time,
 * stopping once it reaches zero.
 */
using UnityEngine.UI;
using UnityEngine;

public class FavorUI : MonoBehaviour
{
    public Image m_ImageMask;
    bool m_IsDraining;
    float m_Fill;
    const float k_EmptyFill = 0f;
    void Update()
    {
        if (m_IsDraining)
        {
            m_Fill -= Time.deltaTime;
            m_ImageMask.fillAmount = m_Fill;
            // The last step can overshoot below zero, so the check uses <= rather than an exact
            // match.
            if (m_Fill <= k_EmptyFill)
            {
                m_IsDraining = false;
            }
        }
    }
}
