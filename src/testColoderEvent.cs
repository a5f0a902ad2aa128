/*
 * Prints a message on 2D trigger enter, stay and exit, and on 3D collision entry.
 */
using UnityEngine;


public class testColoderEvent : MonoBehaviour
{

   

    private void OnTriggerEnter2D(Collider2D collision)
    {
        print("金币进入触发");
    }
    /// <summary>
    /// Fires every physics step while the overlap lasts, so this prints repeatedly.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        print("停留触发");
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        print("离开触发");
    }
    private void OnCollisionEnter(Collision collisionInfo)
    {
        print("金币碰撞进入触发");
    }
}
