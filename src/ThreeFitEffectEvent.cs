/*
 * Writes the given order to the assigned object's SpriteRenderer; higher orders draw on top.
 */
using UnityEngine;

public class ThreeFitEffectEvent : MonoBehaviour
{
    public GameObject m_O2Obj;

    public void SetEffectOrder (int order)
    {
        m_O2Obj.GetComponent<SpriteRenderer>().sortingOrder = order;
    }
}
