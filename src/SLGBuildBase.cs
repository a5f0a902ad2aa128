/*
 * Stores a build id and a sorting-order offset on a Unity object and gives subclasses virtual
 * hooks to override. The SetBuildState methods and BuildObjInit all write the same two fields. The
 * protected ApplySpriteOrder methods then add the stored offset to the sortingOrder of every
 * renderer in SpriteObjects, so the offset must be stored before an apply call. Each log method
 * writes a fixed text followed by the current build id to the Unity console. SpriteObjects is
 * state that only derived code can fill, because nothing in this class assigns it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every public method is virtual, so a derived building can replace any setter or log hook. Each
/// protected ApplySpriteOrder method is non-virtual and reads the fields those setters write.
/// </summary>
public class SLGBuildBase : MonoBehaviour
{
    /// <summary>
    /// Written by every SetBuildState method and by BuildObjInit, and appended to every log
    /// message. Because it is a public int on a MonoBehaviour, Unity serializes it, so its starting
    /// value can come from the Inspector rather than 0.
    /// </summary>
    public int m_BuildId;
    /// <summary>
    /// Public, so Unity serializes it and it can be assigned in the Inspector; the methods below
    /// read only the other fields.
    /// </summary>
    public GameObject m_Sprite;
    /// <summary>
    /// Offset that the ApplySpriteOrder methods add to each renderer's existing sortingOrder rather
    /// than assign. A value of 0 leaves orders unchanged, and a negative value moves them back.
    /// </summary>
    public int m_OrderLayer;
    /// <summary>
    /// Protected and given no initializer here, so it stays null until derived code assigns it. A
    /// null list makes any ApplySpriteOrder call throw at its foreach. An empty list makes every
    /// ApplySpriteOrder call do nothing.
    /// </summary>
    protected List<GameObject> SpriteObjects;

    /// <summary>
    /// Logs a fixed prefix with the id appended directly and no separator; with m_BuildId 7 the
    /// message is the prefix followed by 7.
    /// </summary>
    public virtual void LogJumpLanding()
    {
        Debug.Log("跳跃-落地" + m_BuildId);
    }
    /// <summary>
    /// Overwrites both fields with no range check, so any int is accepted. It does not touch any
    /// renderer; sorting orders change only when an ApplySpriteOrder method runs afterwards.
    /// </summary>
    public virtual void SetBuildState1(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same two assignments as SetBuildState1; which variant a caller picks has no effect on the
    /// stored state.
    /// </summary>
    public virtual void SetBuildState2(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// The empty prefix makes the message only the id's digits, for example 42. The concatenation
    /// is what turns the int into a string.
    /// </summary>
    public virtual void LogBuildIdPlain()
    {
        Debug.Log("" + m_BuildId);
    }
    /// <summary>
    /// Performs no check of its own. It only logs the fixed text with the id appended after the
    /// last space, so for id 5 the message ends with String: 5.
    /// </summary>
    public virtual void LogValidationFailure()
    {
        Debug.Log("Validation fail - business event - itemType: Cannot contain other characters than A-z, 0-9, -_., ()!?. String: " + m_BuildId);
    }
    /// <summary>
    /// Stores the id and offset exactly as the other setters do; the later of two calls wins for
    /// both fields.
    /// </summary>
    public virtual void SetBuildState3(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Another setter with the same effect; calling it twice with different offsets keeps only the
    /// second offset.
    /// </summary>
    public virtual void SetBuildState4(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Prefixes the id with x, so id 12 logs x12.
    /// </summary>
    public virtual void LogX()
    {
        Debug.Log("x" + m_BuildId);
    }
    /// <summary>
    /// Walks SpriteObjects once and shifts each item's sortingOrder by m_OrderLayer. It is
    /// cumulative: with an order of 3 and an offset of 10, one call gives 13 and a second call
    /// gives 23. Call it once per offset, after a setter has stored the offset.
    /// </summary>
    protected void ApplySpriteOrder1()
    {
        // Needs SpriteObjects to be non-null. Items are processed in list order, and an item
        // listed twice is shifted twice.
        foreach (var item in SpriteObjects)
        {
            // SpriteRenderer is tested first; it is itself a Renderer, so the else branch only
            // handles renderers of other kinds.
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                // Fallback for objects whose renderer is not a SpriteRenderer. An item with no
                // Renderer at all throws here, which ends the loop with earlier items already
                // shifted.
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same loop as ApplySpriteOrder1, with the same cumulative addition and the same need for a
    /// non-null list.
    /// </summary>
    protected void ApplySpriteOrder2()
    {
        foreach (var item in SpriteObjects)
        {
            // The SpriteRenderer lookup runs here and again on the next line, so GetComponent is
            // called twice for sprite items.
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                // Reads the current order from the generic Renderer and writes back the sum; for
                // an order of -2 and an offset of 5 the result is 3.
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Adds m_OrderLayer to every listed renderer; if no setter has run, the offset is whatever was
    /// serialized, 0 by default.
    /// </summary>
    protected void ApplySpriteOrder3()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Identical shift loop; it leaves m_OrderLayer unchanged, so repeated calls keep adding the
    /// same amount.
    /// </summary>
    protected void ApplySpriteOrder4()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Replaces the stored id and offset; renderers already shifted keep their old sums until
    /// another apply call adds the new offset.
    /// </summary>
    public virtual void SetBuildState5(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same assignments as the other setters.
    /// </summary>
    public virtual void SetBuildState6(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Logs a fixed prefix followed by the id; the same text is used by LogTableReadProblemAlt, B
    /// and C.
    /// </summary>
    public virtual void LogTableReadProblem()
    {
        Debug.Log("读表有问题，已有id" + m_BuildId);
    }
    /// <summary>
    /// Stores both values; a later apply call uses them.
    /// </summary>
    public virtual void SetBuildState7(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState8(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Builds the message by appending the id to a path-like prefix, so id 3 gives
    /// UIPrefab/jingti3. The method only logs and loads nothing.
    /// </summary>
    public virtual void LogUiPrefabPath()
    {
        Debug.Log("UIPrefab/jingti" + m_BuildId);
    }
    public virtual void SetBuildState9(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same cumulative shift over SpriteObjects as the other ApplySpriteOrder methods.
    /// </summary>
    protected void ApplySpriteOrder5()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Sets the id and offset with no side effects on the scene.
    /// </summary>
    public virtual void SetBuildState10(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Adds the stored offset to each item's sortingOrder; a list shared with another object shifts
    /// that object's renderers too.
    /// </summary>
    protected void ApplySpriteOrder6()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same loop; an exception on one item stops the rest of the list from being shifted.
    /// </summary>
    protected void ApplySpriteOrder7()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Appends the id to a UI path string and only logs it.
    /// </summary>
    public virtual void LogVerificationPanel()
    {
        Debug.Log("UILayer/VerificationPanel" + m_BuildId);
    }
    /// <summary>
    /// Logs land followed by the id, for example land8.
    /// </summary>
    public virtual void LogLand()
    {
        Debug.Log("land" + m_BuildId);
    }
    /// <summary>
    /// Writes both fields; no clamping or validation.
    /// </summary>
    public virtual void SetBuildState11(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same message as LogTableReadProblem.
    /// </summary>
    public virtual void LogTableReadProblemAlt()
    {
        Debug.Log("读表有问题，已有id" + m_BuildId);
    }
    /// <summary>
    /// Logs threeFitId immediately followed by the id.
    /// </summary>
    public virtual void LogThreeFitId()
    {
        Debug.Log("threeFitId" + m_BuildId);
    }
    /// <summary>
    /// Stores id and offset as every other setter does.
    /// </summary>
    public virtual void SetBuildState12(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Logs a fixed prefix with the id appended.
    /// </summary>
    public virtual void LogRevive()
    {
        Debug.Log("复活" + m_BuildId);
    }
    /// <summary>
    /// Message is sound== followed by the id, for example sound==1.
    /// </summary>
    public virtual void LogSoundState()
    {
        Debug.Log("sound==" + m_BuildId);
    }
    /// <summary>
    /// Logs a fixed prefix with the id appended.
    /// </summary>
    public virtual void LogRequiredTime()
    {
        Debug.Log("本需时间=" + m_BuildId);
    }
    /// <summary>
    /// The newline prefix makes the id appear on the second line of the console entry.
    /// </summary>
    public virtual void LogNewline()
    {
        Debug.Log("\n" + m_BuildId);
    }
    /// <summary>
    /// Logs pauseRatio followed by the id; no ratio is read or computed.
    /// </summary>
    public virtual void LogPauseRatio()
    {
        Debug.Log("pauseRatio" + m_BuildId);
    }
    /// <summary>
    /// Same two assignments.
    /// </summary>
    public virtual void SetBuildState13(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState14(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Cumulative sortingOrder shift, the same as ApplySpriteOrder1.
    /// </summary>
    protected void ApplySpriteOrder8()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same loop; for sprite items the SpriteRenderer found by the test is fetched again before
    /// being written.
    /// </summary>
    protected void ApplySpriteOrder9()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Appends the id to taskId and logs it.
    /// </summary>
    public virtual void LogTaskId()
    {
        Debug.Log("taskId" + m_BuildId);
    }
    /// <summary>
    /// Setter with the same effect as the rest.
    /// </summary>
    public virtual void SetBuildState15(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState16(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same shift loop over SpriteObjects.
    /// </summary>
    protected void ApplySpriteOrder10()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same fixed message as the other table-read log methods.
    /// </summary>
    public virtual void LogTableReadProblemB()
    {
        Debug.Log("读表有问题，已有id" + m_BuildId);
    }
    /// <summary>
    /// Logs idcard followed by the id.
    /// </summary>
    public virtual void LogIdCard()
    {
        Debug.Log("idcard" + m_BuildId);
    }
    /// <summary>
    /// Adds m_OrderLayer to every listed renderer's current order.
    /// </summary>
    protected void ApplySpriteOrder11()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same loop; the result depends on each renderer's order at the time of the call, not on its
    /// original value.
    /// </summary>
    protected void ApplySpriteOrder12()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Stores the pair of values.
    /// </summary>
    public virtual void SetBuildState17(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState18(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState19(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Appends the id to /Archive, so id 2 logs /Archive2. The method only writes to the console.
    /// </summary>
    public virtual void LogArchivePath()
    {
        Debug.Log("/Archive" + m_BuildId);
    }
    /// <summary>
    /// Initializes the id and offset with the same two assignments the SetBuildState methods make.
    /// Run it before an ApplySpriteOrder call so the offset applied is the one passed here.
    /// </summary>
    public virtual void BuildObjInit(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState20(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same cumulative shift as the other ApplySpriteOrder methods.
    /// </summary>
    protected void ApplySpriteOrder13()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Logs a fixed prefix and the id when called. The method itself is not wired to any input, so
    /// a caller or subclass must invoke it.
    /// </summary>
    public virtual void OnClickTrigger()
    {
        Debug.Log("点击建筑=" + m_BuildId);
    }
    public virtual void LogTableReadProblemC()
    {
        Debug.Log("读表有问题，已有id" + m_BuildId);
    }
    /// <summary>
    /// Logs statisticsId followed by the id.
    /// </summary>
    public virtual void LogStatisticsId()
    {
        Debug.Log("statisticsId" + m_BuildId);
    }
    public virtual void SetBuildState21(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState22(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Shifts every listed renderer by the stored offset.
    /// </summary>
    protected void ApplySpriteOrder14()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    protected void ApplySpriteOrder15()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same assignments as the other setters.
    /// </summary>
    public virtual void SetBuildState23(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState24(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same loop; with an offset of 0 it rewrites each order to its current value.
    /// </summary>
    protected void ApplySpriteOrder16()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Logs true followed by the id, for example true4.
    /// </summary>
    public virtual void LogTrue()
    {
        Debug.Log("true" + m_BuildId);
    }
    /// <summary>
    /// Appends the id to a UI path and only logs it.
    /// </summary>
    public virtual void LogStartGamePanel()
    {
        Debug.Log("UILayer/StartGamePanel" + m_BuildId);
    }
    protected void ApplySpriteOrder17()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Logs todayTotal followed by the id; no total is computed.
    /// </summary>
    public virtual void LogTodayTotal()
    {
        Debug.Log("todayTotal" + m_BuildId);
    }
    public virtual void SetBuildState25(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState26(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Logs a fixed prefix with the id appended.
    /// </summary>
    public virtual void LogRequestedUiOpen()
    {
        Debug.Log("请求打开的UI是：" + m_BuildId);
    }
    protected void ApplySpriteOrder18()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Writes the id and offset.
    /// </summary>
    public virtual void SetBuildState27(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    protected void ApplySpriteOrder19()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    public virtual void SetBuildState28(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState29(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState30(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same cumulative shift loop.
    /// </summary>
    protected void ApplySpriteOrder20()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    protected void ApplySpriteOrder21()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    public virtual void SetBuildState31(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Same loop; list order decides which items are already shifted if a later item throws.
    /// </summary>
    protected void ApplySpriteOrder22()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    protected void ApplySpriteOrder23()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    public virtual void SetBuildState32(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    protected void ApplySpriteOrder24()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Logs wink followed by the id.
    /// </summary>
    public virtual void LogWink()
    {
        Debug.Log("wink" + m_BuildId);
    }
    /// <summary>
    /// Logs w followed by the id, for example w9.
    /// </summary>
    public virtual void LogW()
    {
        Debug.Log("w" + m_BuildId);
    }
    protected void ApplySpriteOrder25()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    protected void ApplySpriteOrder26()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    public virtual void SetBuildState33(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    public virtual void SetBuildState34(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Appends the id to a UI path string and only logs it.
    /// </summary>
    public virtual void LogCloudLoadPanel()
    {
        Debug.Log("UILayer/CloudLoadPanel" + m_BuildId);
    }
    /// <summary>
    /// Same empty-prefix message as LogBuildIdPlain: only the id's digits.
    /// </summary>
    public virtual void LogBuildIdPlainB()
    {
        Debug.Log("" + m_BuildId);
    }
    protected void ApplySpriteOrder27()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Logs icon followed by the id.
    /// </summary>
    public virtual void LogIcon()
    {
        Debug.Log("icon" + m_BuildId);
    }
    public virtual void SetBuildState35(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    protected void ApplySpriteOrder28()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    public virtual void SetBuildState36(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    protected void ApplySpriteOrder29()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    public virtual void SetBuildState37(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    protected void ApplySpriteOrder30()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Same message as LogStartGamePanel.
    /// </summary>
    public virtual void LogStartGamePanelB()
    {
        Debug.Log("UILayer/StartGamePanel" + m_BuildId);
    }
    public virtual void SetBuildState38(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    protected void ApplySpriteOrder31()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
    /// <summary>
    /// Appends the id to a UI path and only logs it.
    /// </summary>
    public virtual void LogWarmTwoPanel()
    {
        Debug.Log("UILayer/WarmTwoPanel" + m_BuildId);
    }
    public virtual void SetBuildState39(int buildId, int orderLayer)
    {
        m_BuildId = buildId;
        m_OrderLayer = orderLayer;
    }
    /// <summary>
    /// Last of the shift loops; like the others, it adds m_OrderLayer to each renderer's current
    /// sortingOrder.
    /// </summary>
    protected void ApplySpriteOrder32()
    {
        foreach (var item in SpriteObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                SpriteRenderer spriteRenderer = item.GetComponent<SpriteRenderer>();
                spriteRenderer.sortingOrder = spriteRenderer.sortingOrder + m_OrderLayer;
            }
            else
            {
                item.GetComponent<Renderer>().sortingOrder = item.GetComponent<Renderer>().sortingOrder + m_OrderLayer;
            }
        }
    }
}
