/*
 * Logs a fixed message on 3D trigger entry and collision entry.
 */
using UnityEngine;

public class testColider : MonoBehaviour
{


    void OnTriggerEnter(Collider other)
    {
        Debug.Log("开始接触");
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        Debug.Log("游戏物体");
    }
}
