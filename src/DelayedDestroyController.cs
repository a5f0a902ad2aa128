/*
 * Destroys its game object destroyDelay seconds after Start by running one waiting coroutine. Each
 * delayed routine waits destroyDelay through WaitForSeconds and then calls Destroy, while each
 * immediate routine calls Destroy at once and ends. Start launches DelayedRoutine05, and the other
 * routines are protected coroutines that are not started in this class.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 延迟销毁脚本
/// 用于在指定时间后自动销毁物体
/// </summary>
public class DelayedDestroyController : MonoBehaviour
{
    // 延迟销毁时间
    public float destroyDelay = 2.5f;
    /// <summary>
    /// Destroy is called before the yield break, so the coroutine finishes on its first step, and
    /// Unity removes the object at the end of the current frame.
    /// </summary>
    protected IEnumerator ImmediateRoutine01()
    {
        Destroy(gameObject);
        yield break;
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so with the default 2.5 the object goes after 2.5 game
    /// seconds, and while Time.timeScale is 0 the wait never ends.
    /// </summary>
    protected IEnumerator DelayedRoutine14()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine12()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine01()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine09()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine11()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine03()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator ImmediateRoutine14()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine16()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine08()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator DelayedRoutine16()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine04()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator ImmediateRoutine09()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine02()
    {
        // 销毁当前游戏对象
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine15()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator DelayedRoutine10()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    /// <summary>
    /// Passed to StartCoroutine, an immediate routine calls Destroy inside that same call, before
    /// StartCoroutine returns.
    /// </summary>
    protected IEnumerator ImmediateRoutine05()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine11()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator DelayedRoutine07()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine05()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine02()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator DelayedRoutine08()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator ImmediateRoutine12()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator DelayedRoutine06()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    protected IEnumerator ImmediateRoutine03()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine04()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine13()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator DelayedRoutine13()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    /// <summary>
    /// Start runs once, after the first enable, so the countdown begins then and not at
    /// instantiation. destroyDelay is read when the coroutine reaches its yield inside
    /// StartCoroutine, so later edits to it do not change this wait.
    /// </summary>
    private void Start()
    {
        // The returned Coroutine is not stored, so only deactivating or destroying the game object
        // ends the wait early.
        StartCoroutine(DelayedRoutine05());
    }
    protected IEnumerator ImmediateRoutine07()
    {
        // 销毁当前游戏对象
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator ImmediateRoutine10()
    {
        Destroy(gameObject);
        yield break;
    }
    protected IEnumerator DelayedRoutine15()
    {
        yield return new WaitForSeconds(destroyDelay);
        Destroy(gameObject);
    }
    /// <summary>
    /// Destroying the game object also stops every coroutine still running on this component.
    /// </summary>
    protected IEnumerator ImmediateRoutine06()
    {
        Destroy(gameObject);
        yield break;
    }
}
