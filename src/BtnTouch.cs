/*
 * Turns presses on the on-screen left, right and jump buttons into game messages. BtnTouchInit
 * hooks pointer handlers onto the buttons, and those handlers only set flags. Each frame, UpdateUI
 * reads those flags, moves time_ in steps of 0.1 and sends Event_Game_Run with time_ times ten.
 * Until the first touch that isn't on a selected Button, Update also watches for a touch; that
 * touch sends the start-touch and lock messages.
 */
using UnityEngine.EventSystems;

using MineNix;
using UnityEngine.UI;
using UnityEngine;

public class BtnTouch : MonoBehaviour
{
    public GameObject m_RightBtn;
    public GameObject m_LeftBtn;
    public GameObject m_JumpBtn;

    /// <summary>
    /// Signed run amount, held between roughly -1 and 1; positive means the left button is held and
    /// negative means the right one.
    /// </summary>
    private float time_;

    //添加一个选项列表，传参为两个参数
    //参数1为选项类型，参数2为回调函数
    EventTrigger.Entry AddEntry(EventTriggerType entryType, UnityEngine.Events.UnityAction<BaseEventData> action)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry() { eventID = entryType, callback = new EventTrigger.TriggerEvent() };
        entry.callback.AddListener(action);
        return entry;
    }

    private bool once_ = true;
    private bool addEvent_2 = true;
    private bool once_2 = true;
    private bool isDown = true;
    public void BtnTouchInit()
    {
        // The flag keeps repeated calls from adding duplicate listeners; each button must already
        // carry an EventTrigger component.
        if (addEvent_2)
        {
            m_RightBtn.GetComponent<EventTrigger>().triggers.Add(AddEntry(EventTriggerType.PointerDown, RightDown));
            m_RightBtn.GetComponent<EventTrigger>().triggers.Add(AddEntry(EventTriggerType.PointerUp, RightUp));

            m_LeftBtn.GetComponent<EventTrigger>().triggers.Add(AddEntry(EventTriggerType.PointerDown, LeftDown));
            m_LeftBtn.GetComponent<EventTrigger>().triggers.Add(AddEntry(EventTriggerType.PointerUp, LeftUp));

            m_JumpBtn.GetComponent<EventTrigger>().triggers.Add(AddEntry(EventTriggerType.PointerDown, JumpDown));

            addEvent_2 = false;
        }
    }

    private void Update()
    {
        if (once_)
        {
            TouchWork();
        }
        UpdateUI();
    }
    private void TouchWork()
    {
        if (Input.touchCount > 0)    //当接触点数大于0    
        {
            // Only the first touch is checked, and a touch over a selected Button does not start
            // the game.
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                GameObject _clickObj = EventSystem.current.currentSelectedGameObject;
                if (_clickObj != null && _clickObj.GetComponent<Button>() != null)
                {
                    return;
                }
            }
            if (Input.GetTouch(0).phase == TouchPhase.Began)    //假如手指一按下  
            {
                MessageManager.Instance().SendMessage(GameEventId.Event_Game_StartTouch);
                MessageManager.Instance().SendMessage(GameEventId.Event_Game_Lock);
                // No code here sets once_ back to true, so the first touch is handled just once.
                once_ = false;
            }
        }
    }
    private void LeftDown(BaseEventData eventData)
    {
        Debug.Log("leftDown");
        once_2 = false;
    }
    private void LeftUp(BaseEventData eventData)
    {
        Debug.Log("LeftUp");
        once_2 = true;
    }
    private void RightDown(BaseEventData eventData)
    {
        isDown = false;
    }
    private void RightUp(BaseEventData eventData)
    {
        isDown = true;
    }
    private void JumpDown(BaseEventData eventData)
    {
        // Controller run sends a jump; any other value sends the lock event.
        if (ManagerLocator.DataStore.GetModule<BattleUnit>().Controller == PlayerState.run)
        {
            MessageManager.Instance().SendMessage(GameEventId.Event_Game_Jump);
        }
        else
        {
            MessageManager.Instance().SendMessage(GameEventId.Event_Game_Lock);
        }
    }
    private void UpdateUI()
    {
        // While left is held, a negative value first snaps to 0 and then climbs by 0.1 each frame;
        // any step past 1 is undone, so 1.0 plus 0.1 gives 1.1, which goes back to 1.0.
        if (once_2 == false)
        {
            if (time_ < 0)
            {
                time_ = 0;
            }
            else
            {
                time_ += 0.1f;
                if (Mathf.Abs(time_) > 1)
                {
                    time_ -= 0.1f;
                }
            }
        }
        // If both buttons are held, the left block moves 0 to 0.1 and this block resets it to 0,
        // so each frame sends 0.
        if (isDown == false)
        {
            if (time_ > 0)
            {
                time_ = 0;
            }
            else
            {
                time_ -= 0.1f;
                if (Mathf.Abs(time_) > 1)
                {
                    time_ += 0.1f;
                }
            }
        }
        if (once_2 == true && isDown == true)
        {
            time_ = 0;
        }

        // The scale makes the sent value range from about -10 to 10.
        MessageManager.Instance().SendMessage(GameEventId.Event_Game_Run, time_ * 10);
    }
}
