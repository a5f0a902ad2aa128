/*
 * Turns run-input events into a sideways acceleration value and moves the player by it each frame.
 * InitAccelerationMove must run first: it stores the controller and direction, loads tuning from
 * the active settings, sets the move flag and registers handlers that OnDisable removes.
 * RunCallBack accumulates scaled input up to the limit and, without input, eases the value toward
 * zero. Update reads that shared value, shapes it through m_SpeedCurve and translates the player.
 */
using UnityEngine;
using MineNix;
using static GameEventId;

public class AccelerationMoveCtrl : MoveCtrlBase
{
    private PlayerMoveCtrl playerMove;

    private Vector3 moveDir;

    /// <summary> 当前加速度 </summary>
    private float m_NowAcceleraNum;
    /// <summary> 停止输入时记录的加速度 </summary>
    private float m_AcceleraRate;
    /// <summary> 当前速度 </summary>
    private Vector3 m_NowSpeedPos;
    /// <summary>速度最大限制</summary>
    private float m_AcceleraLimit = 10;
    /// <summary>左右移动速度影响</summary>
    private float m_Influence = 0.01f;
    /// <summary>自动回正速度</summary>
    private float m_BackNum = 0.3f;       //自动回正的速度
    /// <summary>
    /// Easing progress from 0 after input stops; any input resets it.
    /// </summary>
    private float m_NowStopAcceleraNum;//回正进度
    private bool mMove;
    private GameSettingsController m_GameDataConfigModule;

    /// <summary>基础速度曲线 </summary>
    public AnimationCurve m_BackCurve;
    /// <summary>值曲线</summary>
    public AnimationCurve m_SpeedCurve;

    private void OnDisable()
    {
        mMove = false;
        MessageManager.Instance().Remove(GameEventId.Event_Game_Run, RunCallBack);
        MessageManager.Instance().Remove(Test_SetAcceleraLimit, SetAcceleraLimit);
        MessageManager.Instance().Remove(Test_SetInfluence, SetInfluence);
        MessageManager.Instance().Remove(GameEventId.Test_SetBackNum, SetBackNum);

    }


    /// <summary>
    /// Magnitude is divided by m_AcceleraLimit, read on the curve, rescaled and re-signed: with
    /// limit 10 and -5 the curve is read at 0.5, and a curve value of 0.25 gives -2.5.
    /// </summary>
    private float GetSpeedValue(float speedVla)
    {
        int sign = 1;
        if (speedVla < 0)
        {
            sign = -1;
        }
        var speedScale = Mathf.Abs(speedVla) / m_AcceleraLimit;
        return m_SpeedCurve.Evaluate(speedScale) * m_AcceleraLimit * sign;
    }

    /// <summary>自动回正速度设置 </summary>
    private void SetBackNum(object ecMsg)
    {
        // The message must carry a boxed float. The value is written to the shared settings and
        // read back, so field and settings agree.
        var value = (float)ecMsg;
        DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings.m_BackNum = value;
        m_BackNum = DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings.m_BackNum;
        
    }

    /// <summary>左右移动速度影响</summary>
    private void SetInfluence(object ecMsg)
    {
        var value = (float)ecMsg;
        DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings.m_Influence = value;
        m_Influence = DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings.m_Influence;
         
    }

    /// <summary>速度最大限制设置 </summary>
    private void SetAcceleraLimit(object ecMsg)
    {
        var value = (float)ecMsg;
        DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings.m_AcceleraLimit = value;
        m_AcceleraLimit = DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings.m_AcceleraLimit;
        
    }

    //根据触屏回调
    private void RunCallBack(object ecMsg)
    {
        if (playerMove.CurrentState != PlayerState.run)
        {
            return;
        }
        
        float evenocMsg = (float)ecMsg;
        // Magnitudes of 1 or less count as no input.
        if (Mathf.Abs(evenocMsg) <= 1)
        {
            evenocMsg = 0;
        }

        MessageManager.Instance().SendMessage(Test_TouchMove, "touch=" + evenocMsg);

        // A product of zero also covers zero input, so a pause zeroes the value before the easing
        // below sets it.
        if (evenocMsg * m_NowAcceleraNum <= 0)//如果切换了方向的话
        {
            m_NowAcceleraNum = 0;
        }

        evenocMsg *= m_Influence;

        if (evenocMsg != 0)
        {
            //只要有输入就重置为0，只有无输入它才生效
            m_NowStopAcceleraNum = 0;
            m_NowAcceleraNum += evenocMsg;

            // An add that would pass the limit is undone: with limit 10, 9.5 plus 1 stays 9.5.
            if (Mathf.Abs(m_NowAcceleraNum) > m_AcceleraLimit)
            {
                m_NowAcceleraNum -= evenocMsg;
            }
            
            // Starting point for easing back once input stops.
            m_AcceleraRate = m_NowAcceleraNum;

        }
        else
        {
            // With m_BackNum 0.3 the value goes to 70%, 40% and 10% of the stored rate, then 0 at
            // progress 1.2 since Lerp clamps; stepping then stops and the reset above keeps it 0.
            if (m_NowStopAcceleraNum <= 1)
            {
                m_NowStopAcceleraNum +=m_BackNum;
                m_NowAcceleraNum = Mathf.Lerp(m_AcceleraRate,0,m_NowStopAcceleraNum);
            }
        }
        
        Debug.Log("m_NowAcceleraNum==="+m_NowAcceleraNum);
        MessageManager.Instance().SendMessage(Test_SpeedNum, $"最大:{m_AcceleraLimit},速率:{m_Influence},回正速:{m_BackNum}");
    }

    public void InitAccelerationMove(PlayerMoveCtrl playerMove, Vector3 moveDir)
    {

        this.playerMove = playerMove;
        // Negated, so positive speed moves opposite the passed direction.
        this.moveDir = -moveDir;
        m_GameDataConfigModule = DataManager.Instance().GetModule<GameSettingsController>();
        m_AcceleraLimit = m_GameDataConfigModule.ActiveSettings.m_AcceleraLimit;
        m_Influence = m_GameDataConfigModule.ActiveSettings.m_Influence;
        m_BackNum = m_GameDataConfigModule.ActiveSettings.m_BackNum;

        mMove = true;
   
        MessageManager.Instance().Register(GameEventId.Event_Game_Run, RunCallBack);
        MessageManager.Instance().Register(GameEventId.Test_SetAcceleraLimit, SetAcceleraLimit);
        MessageManager.Instance().Register(GameEventId.Test_SetInfluence, SetInfluence);
        MessageManager.Instance().Register(GameEventId.Test_SetBackNum, SetBackNum);
    }

    void Update()
    {
        if (mMove)
        {
            if (playerMove.CurrentState != PlayerState.run)
            {
                // Leaving the run state drops acceleration, so resuming starts from rest.
                m_NowAcceleraNum = 0;
                return;
            }

            // Frame time factor times acceleration gives this frame's raw offset before curve
            // shaping.
            var delta = TimeMgr.Instance().GetObjMoveTime() * m_NowAcceleraNum;
            var getNum = GetSpeedValue(delta);
            MessageManager.Instance().SendMessage(Test_NowSpeed, "当前速度:" + getNum);
            m_NowSpeedPos = moveDir * getNum;
            Debug.Log("左右移动向量==="+m_NowSpeedPos);
            m_MovePlayer.transform.Translate(m_NowSpeedPos);
            ApplyRoleBordersSixth(m_MovePlayer);
        }
    }
}
