/*
 * Destroys its GameObject once a countdown, starting at two seconds, drops below zero; RefreshTime
 * restarts it at one second.
 */
using UnityEngine;
using MineNix;

namespace MineNix
{
    public class LowTipMove : MonoBehaviour
    {
        private float m_ResetTime = 1f;
        private float m_LeftTime = 2f;
        public void RefreshTime()
        {
            m_LeftTime = m_ResetTime;
        }
        void Update()
        {
            m_LeftTime -= Time.deltaTime;
            if (0 > m_LeftTime)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
