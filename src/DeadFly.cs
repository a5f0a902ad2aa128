/*
 * Spins this object about its local Z axis by m_Speed degrees every frame.
 */
using UnityEngine;

public class DeadFly : MonoBehaviour
{
    public float m_Speed = 20f;
    private void Update()
    {
        transform.Rotate(new Vector3(0, 0, 1) * m_Speed);
    }
}
