/*
 * Routes pointer clicks on a Unity UI button by the event's click count: a double click invokes
 * its own event, and a single click invokes the inherited onClick.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class DoubleClickBtn : Button
{

    public class ClickEvent :UnityEvent 
    {
    }

    private ClickEvent doubleClickEvent = new ClickEvent();

    public ClickEvent ClickHandler
    {
        get { return doubleClickEvent; }
        // The setter accepts null, which is why OnPointerClick checks the event before invoking
        // it.
        set { doubleClickEvent = value; }
    }

    // 两次点击的时间记录
    private DateTime firstClickTime;
    private DateTime secondClickTime;



    public override void OnPointerClick(PointerEventData eventData)
    {
        // A third or later rapid click matches neither branch, so no event fires.
        if (eventData.clickCount == 2)
        {
            if (this.doubleClickEvent != null)
            {
                this.doubleClickEvent.Invoke();
            }
        }
        else if (eventData.clickCount == 1)
        {
            this.onClick.Invoke();
        }
        return;
    }

}
