/*
 * Scrolls a UI text leftward each frame once OnBulletObjInit has run; until then Update does
 * nothing. The text reports m_Node through the callback after passing its measured width plus 160
 * units left of the anchor, and destroys itself past its width plus twice the screen width.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BulletScreenUITextMove : MonoBehaviour 
{
    public float m_MoveSpeed;
    public int m_Node;

    private Vector3 m_MoveDir = new Vector3(-1, 0, 0);
    
    private Vector3 m_MovePos;
    private bool moveflag = false;
   
    private float _EndingWight = 160;
    private float _Wight1;
    private float _Wight2;
    private RectTransform rec;
  
    /// <summary>
    /// 到达终点回调
    /// </summary>
    private Action<int> m_EndCallback;
      
    private bool isSend;

    public void OnBulletObjInit(Action<int> endCallback)
    {
        m_EndCallback = endCallback;
        rec = transform.GetComponent<RectTransform>();
        _Wight1 = Screen.width * 2;
        Text t = transform.GetComponent<Text>();
        _Wight2 = TextWidthMeasurer.MeasureStringWidthG(t, t.text);
        moveflag = true;
        isSend = true;
    }

    private void Update()
    {
        if (moveflag)
        {
            // Scaled by frame time, so the text moves m_MoveSpeed units per second whatever the
            // frame rate.
            m_MovePos = m_MoveDir * Time.deltaTime * m_MoveSpeed;
            transform.Translate(m_MovePos);
            FadeAction();
        }
    }

    /// <summary>
    /// 淡出界面后销毁
    /// </summary>
    private void FadeAction()
    {
        if (rec.anchoredPosition.x < -(_Wight2 + _EndingWight) && isSend)
        {
            m_EndCallback(m_Node);
            // Cleared so the callback fires only once, although this check runs every frame.
            isSend = false;
        }
        if (rec.anchoredPosition.x < -(_Wight2 + _Wight1))
        {
            moveflag = false;
            Destroy(gameObject);
        }
    }
}
