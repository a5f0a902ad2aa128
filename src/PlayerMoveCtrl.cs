/*
 * Moves the player object each frame along the direction from this object to m_VecObj, and
 * rebuilds the speed of each step from ability, chapter, boost and bonus terms. OnStartMove must
 * run first: it stores the player object that Update, the distance checks and the position helpers
 * use, and it resets per-run state. Update then runs, in order, the boost ramp that feeds
 * targetForce, any curve-driven MoveTarget move, the forward move with its speed update, and the
 * fixed-speed backward move started by OnStartReverseMove. Handlers registered in OnEnable respond
 * to jumps, landings, sand and skill boosts, and pause or resume by changing speed terms and the
 * looping move sound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MineNix;

public class PlayerMoveCtrl : MonoBehaviour
{
    private GameObject player;
    private MainPlayerCtrl m_player;
    public GameObject m_VecObj;
    private float nowMoveSpeed = 4;
    /// <summary>
    /// Once OnStartRun has been called, the forward move overwrites this with the straight-line
    /// distance from the stored origin. The backward move lowers it by 16 per move-time unit.
    /// </summary>
    private float timeDes;//由于飞出时间的飞出距离
    private Vector3 vec = Vector3.zero;
    /// <summary>
    /// Holds the active skill boosts, keyed by WorkItem.Priority. A second activation with the same
    /// key is ignored, so speedEnd counts each key only once.
    /// </summary>
    private Dictionary<int, float> dicFintess = new Dictionary<int, float>();
    /// <summary>
    /// Served as DefaultAngle and used as the z rotation in degrees for this object and the land
    /// collider.
    /// </summary>
    private const float IncreaseFlyTime = -26;
    /// <summary>
    /// Seconds between particle-rate updates and distance broadcasts in Update. The speed broadcast
    /// is not throttled and goes out every frame.
    /// </summary>
    private const float SpeedEffectInterval = 0.1f;

    public AbilityCtrl m_AbilityCtrl;
    public RoleHorizontalMoveCtrl m_HorizontalCtrl;

    public GameObject m_ReversCtrlObj;
    public ParticleSystem m_MoveSpeedEffect;

    /// <summary>
    /// Flat speed bonus set through SetMoveFlySpeed and AddMoveFlySpeed. It is added into every
    /// recomputed speed and is not reset by OnStartMove.
    /// </summary>
    private float m_MovePlusDis;
    /// <summary>
    /// Assigned in OnEnable. OnStartMove writes it without checking it, so the component must be
    /// enabled before a run starts.
    /// </summary>
    private BattleUnit m_data;
    /// <summary>
    /// Running total of sand speed boosts. It is cleared in OnStartMove and added into every
    /// recomputed speed.
    /// </summary>
    private float beforFlySpeed;
    private float DistanceSpeedUp;
    /// <summary>
    /// Ability multiplier read once per run in OnStartMove. A value of 0 is treated as 1 by
    /// ChangePlayerMoveSpeed.
    /// </summary>
    private float moveSpeedRate;

    public float Distance//飞出的距离
    {
        get { return timeDes; }
        set { timeDes = value; }
    }

    public float MoveSpeed { get => nowMoveSpeed; set => nowMoveSpeed = value; }

    public Vector3 TargetOffset
    {
        get { return vecMove; }
        set { vecMove = value; }
    }

    public float DefaultAngle
    {
        get { return IncreaseFlyTime; }
    }

    public PlayerState CurrentState
    {
        // Reads and writes the Controller of the shared BattleUnit module, so the value stays in
        // sync with every other reader of that module.
        get { return ManagerLocator.DataStore.GetModule<BattleUnit>().Controller; }
        set { ManagerLocator.DataStore.GetModule<BattleUnit>().Controller = value; }
    }

    private bool startMove;
    private bool isDislimt;
    private bool first;
    private bool isRunning;
    private string goName;

    public GameObject m_LandCollider;

    AudioSource moveLongSound;

    private float targetForce;
    private Vector3 vecMove;
    private bool nowMove;
    private float beforMoveSpeed;
    private System.Action moveEndEvent;
    private Vector3 startPos;
    private float targetPosDis;
    private System.Action targetMoveEndEvent;

    private float rotState;
    private Vector3 targetLoc;

    private float targetLocMoveSpeed;
    public AnimationCurve m_AnimationCurve;

    private float evaluateStartTime;
    private float locMoveTime;
    private bool isTargetPosBool;
    private float evaluateStartBaseTime;
    private float speedStart;
    private float speedEnd;
    private float speedChangeSpeed;
    private float speedChangeState;
    private bool isReversBool;

    /// <summary>
    ///位移
    /// </summary>
    /// <param name="loc">坐标</param>
    /// <param name="changeMoveSpeed">位移速度</param>
    public void MoveTarget(Vector3 loc, float changeMoveSpeed, float allTime, Action action)
    {
        // Starts a position move whose per-frame step comes from m_AnimationCurve. When allTime is
        // 0, progress is set straight to 1 and evaluateStartTime keeps its old value. Otherwise
        // allTime is multiplied by 60 and progress grows by |speed/allTime| each frame. For
        // example, speed 3 and allTime 0.5 give 3/30 = 0.1, so the curve is sampled at 0.1, 0.2
        // and so on. The player's current position is pushed to SetRolePos before the move begins.
        Debug.Log("坐标移动目标=" + loc);
        isTargetPosBool = true;
        m_player.SetRolePos(m_player.m_MovePlayerObj.transform.position);
        this.targetMoveEndEvent = action;
        targetLoc = loc;
        targetLocMoveSpeed = changeMoveSpeed;

        if (allTime == 0)
        {
            evaluateStartBaseTime = 1;//两个直接一样
            return;
        }
        else
        {
            allTime *= 60;
        }

        evaluateStartTime = Mathf.Abs(targetLocMoveSpeed / allTime);
        evaluateStartBaseTime = 0;
    }

    private void PosMove()
    {
        // Moves curve progress forward one frame. The MoveTowards step is then a lerp from the
        // base increment to targetLocMoveSpeed. Mathf.Lerp clamps, so once the curve passes 1 the
        // step stays at targetLocMoveSpeed.
        evaluateStartBaseTime += evaluateStartTime;
        locMoveTime = Mathf.Lerp(evaluateStartTime, targetLocMoveSpeed, m_AnimationCurve.Evaluate(evaluateStartBaseTime));
    }

    public void OnStop()
    {
        Debug.Log("移动停止");
        startMove = false;
        // Sets the speed particles' emission to zero as well as stopping the loop sound.
        // UpdateSpeedEffect only runs while startMove is true, so the rate stays at zero until
        // OnMove.
        ParticleSystem.EmissionModule emission = m_MoveSpeedEffect.emission;
        emission.rateOverTime = 0; // 每秒发射数量
        StopEffect();
    }

    private void OnEnable()
    {
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_Jump, OnJump);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_Game_Landing, OnLanding);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Skill_AddSpeed, PlayerSpeedUp);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.SceneItem_Sand_AddSpeed, OnSandAddSpeed);
        ManagerBase<MessageManager>.Instance().Register(GameEventId.Event_TimeState, OnTimeState);
        m_data = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>();
    }

    private void OnDisable()
    {
        // Stops the long voice with id 1008 directly rather than through moveLongSound, so it
        // works even when the sound was never cached.
        ManagerBase<VoiceManager>.Instance().GetLongVoic(1008).Stop();
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_Jump, OnJump);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_Game_Landing, OnLanding);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Skill_AddSpeed, PlayerSpeedUp);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.SceneItem_Sand_AddSpeed, OnSandAddSpeed);
        ManagerBase<MessageManager>.Instance().Remove(GameEventId.Event_TimeState, OnTimeState);
    }

    private void Update()
    {
        if (startMove)
        {
            // Throttled block: it refreshes the particle rate and broadcasts Distance at most once
            // every SpeedEffectInterval seconds.
            if (Time.time - rotState > SpeedEffectInterval)
            {
                rotState = Time.time;
                UpdateSpeedEffect();
                ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_NowDisable, Distance);
            }
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_RoleNowSpeed, MoveSpeed);
        }

        // The boost ramp runs before the speed is recomputed, so UpdatePlayerPos in the same frame
        // sees the new targetForce.
        if (isReversBool)
        {
            SpeedChangeDoTween();
        }

        PlayerSetMove();

        if (startMove)
        {
            UpdatePlayerPos();
        }

        if (nowMove)
        {
            PlayerPosMove();
        }
    }

    private void UpdateSpeedEffect()
    {
        // Sets the emission rate to MoveSpeed/7, clamped to the range 0 to 50, plus three times
        // any positive targetForce. For example, speed 14 and targetForce 2 give 2 + 6 = 8
        // particles per second.
        float rate = MoveSpeed * (1f / 7f);
        rate = Mathf.Clamp(rate, 0, 50);
        ParticleSystem.EmissionModule emission = m_MoveSpeedEffect.emission;
        if (targetForce > 0)
        {
            rate += targetForce * 3;
        }
        emission.rateOverTime = rate;
    }

    public void OnJump(object data)
    {
        // Acts only on the first jump while running with a non-NULL BattleUnit state. isRunning
        // blocks repeat calls until OnLanding clears it. The handler restores the last committed
        // speed, levels the swing and rotation, and silences the loop sound.
        if (CurrentState == PlayerState.run && ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().State != RunState.NULL && isRunning == false)
        {
            Debug.Log("移动脚本-在空中");
            OnReMoveSpeed();
            isRunning = true;
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_SwingAngle, 0f);
            SetPlayerRotation(DefaultAngle);

            StopEffect();
        }
    }

    private void OnLanding(object data)
    {
        isRunning = false;
        Moveing();
    }

    private void OnSandAddSpeed(object data)
    {
        // The message payload must be a boxed float, or the cast throws.
        float addSpeed = (float)data;
        beforFlySpeed += addSpeed;
    }

    private void OnTimeState(object data)
    {
        GameStateEvent state = (GameStateEvent)data;
        if (state == GameStateEvent.gameStop)
        {
            StopEffect();
            return;
        }

        if (state == GameStateEvent.gameStart)
        {
            Moveing();
        }
    }

    private void PlayerPosMove()
    {

        // Moves the player backwards at a fixed rate of 16, against the forward direction, and
        // lowers Distance to match. The move ends once this transform is more than targetPosDis
        // away from where OnStartReverseMove recorded it.
        Vector3 pos = m_VecObj.transform.position - transform.position;

        player.transform.Translate(-pos * ManagerBase<TimeMgr>.Instance().GetObjMoveTime() * 16);

        Distance += -16 * ManagerBase<TimeMgr>.Instance().GetObjMoveTime();
        ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_NowDisable, Distance);

        if (GeometryMath.Magnitude(transform.position - startPos) > targetPosDis)
        {
            nowMove = false;
            moveEndEvent();
        }
    }

    public void SetPlayerRotation(float eul)
    {
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, eul));
    }

    public void OnStartMove(GameObject obj)
    {
        player = obj;
        m_player = player.GetComponent<MainPlayerCtrl>();
        // Puts the player at the world origin and records that point as the origin. Distance is
        // measured from this origin until OnStartRun records a new one.
        player.transform.position = Vector3.zero;

        m_data.Position = Vector3.zero;
        TargetOffset = m_VecObj.transform.position - transform.position;
        m_HorizontalCtrl.InitHorizontalMoveCtrl(this);
        m_LandCollider.transform.rotation = Quaternion.Euler(new Vector3(0, 0, DefaultAngle));
        SetPlayerRotation(DefaultAngle);
        // Seeds MoveSpeed and beforMoveSpeed with the ability base speed. moveSpeedRate has not
        // yet been refreshed for this run at this point, so the value from the previous run, or 0
        // (treated as 1), is used.
        OnChangeMoveSpeed(ChangePlayerMoveSpeed());
        ManagerLocator.DataStore.GetModule<SystemAbilityManager>().ScheduleSystemAbilityExpiry();
        ManagerLocator.AbilityModule.RebuildAbilityTimes();
        moveSpeedRate = ManagerLocator.AbilityModule.GetAbilityOrDefault0(BoostType.moveSpeed);
        ManagerBase<VoiceManager>.Instance().ShowLong(1008);
        moveLongSound = ManagerBase<VoiceManager>.Instance().GetLongVoic(1008);
        Distance = 0;
        targetForce = 0;
        beforFlySpeed = 0;
        rotState = Time.time;
        OnMove();
        isDislimt = false;
        isRunning = false;
        first = false;
    }

    public void OnStartRun()
    {
        // From now on each forward step sets Distance to the distance from this recorded point and
        // checks it against the chapter distance limit.
        first = true;
        m_data.Position = player.transform.position;
    }

    private void Moveing()
    {
        if (moveLongSound != null)
        {
            moveLongSound.Play();
        }

    }

    public void AddMoveFlySpeed(float num)
    {
        m_MovePlusDis += num;
    }

    public void SetMoveFlySpeed(float num)
    {
        m_MovePlusDis = num;
    }

    public void OnMove()
    {
        Debug.Log("开始移动");
        startMove = true;
        Moveing();
    }

    public void OnStartReverseMove(float disset, System.Action moveEndEvent)
    {
        // The start position and the distance limit are read every frame by PlayerPosMove.
        // moveEndEvent is called once, when the limit is passed.
        startPos = transform.position;
        targetPosDis = disset;
        this.moveEndEvent = moveEndEvent;
        SetPlayerRotation(DefaultAngle);

        nowMove = true;
    }

    public void OnOriginDis()
    {
        float dis = GetNowDis();
        Distance = dis;

        if (!isDislimt)
        {
            // isDislimt makes the chapter-limit message and sound fire at most once per run.
            // OnStartMove resets it.
            CheckDisCallBack((int)Distance);
        }
    }

    private void CheckDisCallBack(int dis)
    {
        int chapter = ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().CurrentChapter;
        // The distance is truncated to an int before the comparison, so the limit fires only after
        // the next whole unit is passed.
        if (ManagerBase<DataManager>.Instance().GetModule<PlayerController>().GetChapterDistance(chapter) < dis)
        {
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_TopDis);
            ManagerLocator.VoiceManagerAccess.ShowShort(1013);
            isDislimt = true;
        }
    }

    private void UpdatePlayerPos()
    {
        Vector3 pos = m_VecObj.transform.position - transform.position;
        // The step is the offset to m_VecObj scaled by move time and MoveSpeed, so moving m_VecObj
        // changes both the direction and the length of the step.
        vec = pos * ManagerBase<TimeMgr>.Instance().GetObjMoveTime() * MoveSpeed;
        player.transform.Translate(vec);

        if (first)
        {
            OnOriginDis();
        }

        // The speed is rebuilt every frame and written to both MoveSpeed and beforMoveSpeed.
        // OnReMoveSpeed therefore restores the most recent frame's value.
        float speed = ChangePlayerMoveMaxSpeed();
        OnChangeMoveSpeed(speed);
    }

    private void PlayerSetMove()
    {
        if (isTargetPosBool)
        {
            // locMoveTime is the largest step this frame. MoveTowards stops exactly on targetLoc,
            // and that is what lets the equality check below finish the move and invoke the
            // callback.
            player.transform.position = Vector3.MoveTowards(player.transform.position, targetLoc, locMoveTime);
            PosMove();

            if (player.transform.position == targetLoc)
            {
                Debug.Log("坐标位移完成");
                isTargetPosBool = false;
                targetMoveEndEvent?.Invoke();
            }
        }
    }

    public float GetNowDis()
    {
        return Vector3.Distance(m_data.Position, player.transform.position);
    }

    #region 加速相关
    private void JumpChangeMoveSpeed(float pSpeed, float pTotal)
    {
        // Starts a ramp of targetForce from pSpeed toward speedEnd. pTotal is multiplied by 60,
        // and the normalized progress grows each frame by |difference/pTotal|. For example, going
        // from 0 to 3 over 0.1 gives 3/6 = 0.5 per frame, so the ramp ends after two frames.
        speedStart = pSpeed;
        pTotal *= 60;
        if (pTotal == 0)
        {
            speedChangeSpeed = speedEnd;
        }
        else
        {
            speedChangeSpeed = Mathf.Abs((speedEnd - speedStart) / pTotal);
        }

        speedChangeState = 0;
        isReversBool = true;
    }

    private void SpeedChangeDoTween()
    {
        speedChangeState += speedChangeSpeed;

        targetForce = Mathf.Lerp(speedStart, speedEnd, speedChangeState);
        if (speedChangeState >= 1)
        {
            // The ramp stops once progress reaches 1. Lerp clamps, so targetForce lands on
            // speedEnd.
            isReversBool = false;
        }
    }

    #endregion   

    private void PlayerSpeedUp(object obj)
    {
        WorkItem num = (WorkItem)obj;

        if (num.IsActive)
        {
            // Activation adds the effect to speedEnd and ramps over 0.1. Deactivation removes it
            // only if that key was recorded, and ramps over 0.5. Each ramp restarts from the
            // current targetForce.
            if (dicFintess.ContainsKey(num.Priority)) return;

            speedEnd += num.Entry.EffectNum;

            JumpChangeMoveSpeed(targetForce, 0.1f);

            dicFintess.Add(num.Priority, num.Entry.EffectNum);
        }
        else
        {
            if (dicFintess.ContainsKey(num.Priority))
            {
                speedEnd -= num.Entry.EffectNum;

                JumpChangeMoveSpeed(targetForce, 0.5f);

                dicFintess.Remove(num.Priority);
            }
        }
    }

    public void OnChangeMoveSpeed(float pspeed)
    {
        beforMoveSpeed = pspeed;
        MoveSpeed = pspeed;
    }

    public void OnReMoveSpeed()
    {
        MoveSpeed = beforMoveSpeed;
    }

    private float ChangePlayerMoveMaxSpeed()
    {
        // Builds the speed as follows. The base speed plus chapter SpeedUp times Distance is
        // clamped to the range 1 to LimitSpeed. Then targetForce, the sand total, m_MovePlusDis
        // and the unit-stat value are added, with a floor of 4. For example, base 5, SpeedUp 0.01
        // and Distance 200 give 7 under a limit of 10, and with targetForce 2 the result is 9.
        int chapter = ManagerLocator.DataStore.GetModule<ChapterProgressManager>().CurrentChapter;
        ChapterData chapterData = Singleton<ChapterTable>.Instance.RequireChapter(chapter);

        DistanceSpeedUp = chapterData.SpeedUp * Distance;
        float nowMoveSpeed = Mathf.Clamp(ChangePlayerMoveSpeed() + DistanceSpeedUp, 1, chapterData.LimitSpeed);

        float playerPosEquipData = ManagerBase<DataManager>.Instance().GetModule<UnitStatsProvider>().GetCritChanceBase(m_player.PlayerId);

        float sumSpeed = nowMoveSpeed + targetForce + beforFlySpeed + m_MovePlusDis + playerPosEquipData;

        if (sumSpeed < 4)//最慢速度
        {
            sumSpeed = 4;
        }

        return sumSpeed;
    }

    private float ChangePlayerMoveSpeed()
    {
        // The ability's StartSpeed is multiplied by the run's ability rate. A rate of 0 leaves
        // StartSpeed unchanged.
        float speedTemp = moveSpeedRate;
        if (speedTemp == 0)
        {
            speedTemp = 1;
        }

        return m_AbilityCtrl.CurrentAbility.StartSpeed * speedTemp;
    }

    private void StopEffect()
    {
        // Stops only the cached loop sound. Moveing restarts it on landing, on a game-start event
        // or on OnMove.
        if (moveLongSound != null)
        {
            moveLongSound.Stop();
        }
    }
}
