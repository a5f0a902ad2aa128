/*
 * Fetches a component of type T from a GameObject, adding one only when none exists yet.
 */
using UnityEngine;

public class UnityAPITool : MonoBehaviour
{
    /// <summary>
    /// 添加组件
    /// </summary>
    public static T AddComt<T>(GameObject obj) where T : Component
    {
        T comt = obj.GetComponent<T>();
        if (comt == null)
        {
            comt = obj.AddComponent<T>();
        }
        return comt;
    }
}
