/*
 * Turns the first touch into horizontal run input and a jump on release, and broadcasts both as
 * MessageManager events. Input is read only while needUpdate is set. The public Init and Enable
 * methods set it, and the Disable methods and OnDisable clear it. Each frame, Update calls
 * recordInput. A touch over a selected Button is ignored, Began starts a gesture, and while combo
 * is set a run amount is sent every frame until the finger lifts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MineNix;
/// <summary>
/// 点击屏幕左右滑动
/// 抬起开始走
/// </summary>
public class PanningTouch : MonoBehaviour
{
    Vector2 touchOrigin = Vector2.zero;
    Vector2 _touchEnd = Vector2.zero;
    bool looseF;
    /// <summary>
    /// True from Began until Ended. Run and jump events are only sent while it is set, so a touch
    /// whose Began phase was never seen sends nothing.
    /// </summary>
    bool combo;
    bool leftRight;
    float change;
    bool direction;
    float conversion;
    int count = 1;
    bool needUpdate;

    /// <summary>
    /// 新手教学
    /// </summary>
    public void OnPanningTouchInit()
    {
        needUpdate = true;
    }
    private void OnDisable()
    {
        needUpdate = false;
    }
    private void Update()
    {
        if (false == needUpdate)
            return;

        recordInput();
    }
    /// <summary>
    /// 还新手教学
    /// </summary>
    public void EnablePanning2()
    {
        needUpdate = true;
    }
    public void EnablePanning1()
    {
        needUpdate = true;
    }
    public void EnablePanning7()
    {
        needUpdate = true;
    }
    public void DisablePanning2()
    {
        needUpdate = false;
    }
    public void DisablePanning3()
    {
        needUpdate = false;
    }
    public void DisablePanning7()
    {
        needUpdate = false;
    }
    public void DisablePanning8()
    {
        needUpdate = false;
    }
    public void DisablePanning11()
    {
        needUpdate = false;
    }
    public void DisablePanning14()
    {
        needUpdate = false;
    }
    public void DisablePanning15()
    {
        needUpdate = false;
    }
    public void DisablePanning16()
    {
        needUpdate = false;
    }
    public void DisablePanning18()
    {
        needUpdate = false;
    }
    private void recordInput()
    {
        if (Input.touchCount > 0)
        {
            // Only a selected object with a Button component stops the touch here. Touches over
            // other UI still fall through to panning.
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                GameObject obj = EventSystem.current.currentSelectedGameObject;
                if (obj != null)
                {
                    Debug.Log("点到UI==" + obj.name);
                    if (obj.GetComponent<Button>() != null)
                    {
                        return;
                    }
                }
            }

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                looseF = false;
                touchOrigin = Input.GetTouch(0).position;
                combo = true;
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_StartTouch);
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Lock);
            }

            if (combo)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    looseF = false;
                    combo = false;
                    change = 0f;
                    // Releasing jumps and zeroes change, so the Run message sent below in the same
                    // frame carries 0.
                    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Jump);
                }

                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (Input.GetTouch(0).position.x - conversion < 0f)
                    {
                        leftRight = false;
                    }
                    else
                    {
                        leftRight = true;
                    }

                    // When leftRight flips, touchOrigin is rebased to the current position.
                    if (direction != leftRight)
                    {
                        touchOrigin = Input.GetTouch(0).position;
                        direction = leftRight;
                    }

                    // Negated, so a finger moving right by 5 pixels this frame sends -5, and a
                    // move left sends a positive amount.
                    change = -Input.GetTouch(0).deltaPosition.x;
                    looseF = true;
                }

                // Holding still sends 0, so running stops. touchOrigin is rebased only if the
                // finger had moved since it was last set.
                if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    if (looseF)
                    {
                        touchOrigin = Input.GetTouch(0).position;
                    }

                    change = 0f;
                    looseF = false;
                }

                Debug.Log("m_MoveNum===" + change);
                // Sent once per frame while combo is set, after the phase checks above have
                // updated change.
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_Run, change);
            }
        }
    }
}
