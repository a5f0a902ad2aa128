using UnityEngine;
using MineNix;

/// <summary>
/// Coin item that flies from where it is toward a target object each frame until it reaches it.
/// </summary>
public class ScenesGoldItem : ScenesItemBase
{
    GameObject m_TargetObj;//跳跃的位置
    private bool m_IsMoving = false;//在移动
    private float m_MoveSpeed = 10f;//当前速度

    /// <summary>
    /// 开始跳跃
    /// </summary>
    public void OnStartMove(GameObject Object)
    {
        ChangeSpriteShow();
        m_TargetObj = Object;
        m_IsMoving = true;
        SetHeight(30f);

    }

    /// <summary>
    /// 更改图片显示为移动状态
    /// </summary>
    public void ChangeSpriteShow()
    {
        m_SpriteObj.GetComponent<Animator>().SetTrigger("fly");
    }

    /// <summary>
    /// 开始跳跃
    /// </summary>
    public void BeginRetreat(GameObject Object)
    {
        ClearSpriteTrigger();
        m_TargetObj = Object;
        m_IsMoving = true;
        RaiseHeightAboveDeep(474f);

    }

    /// <summary>
    /// 变为静止状态
    /// </summary>
    public void ClearSpriteTrigger()
    {
        m_SpriteObj.GetComponent<Animator>().SetTrigger("");
    }

    /// <summary>
    /// 开始跳跃
    /// </summary>
    public void BeginFollow(GameObject Object)
    {
        ClearSpriteTrigger();
        m_TargetObj = Object;
        m_IsMoving = true;
        PositionHeightAboveDeep(494f);

    }

    public void PlayValidationFailedAnimation()
    {
        m_SpriteObj.GetComponent<Animator>().SetTrigger("Validation failed - custom dimension01 - value cannot be empty.");
    }

    private void Update()
    {
        // The flight only advances while a move started by one of the Begin/OnStart methods is in
        // progress.
        if (m_IsMoving == true)
        {
            FreeMove();
        }
    }

    /// <summary>
    /// 自由移动
    /// </summary>
    private void FreeMove()
    {

        // The target is read again every frame, so the coin follows a target that is itself
        // moving.
        Vector3 Pos = m_TargetObj.transform.position;
        if (m_MoveSpeed < 100)
        {
            // The speed grows 10% per frame from 10, giving 11, then 12.1, then 13.31. The growth
            // stops once the speed reaches 100, and the coin flies on at that speed.
            m_MoveSpeed *= 1.1f;
        }
        float MoveTime = m_MoveSpeed * TimeMgr.Instance().GetObjMoveTime();
        if (MoveTime != 0f && this.gameObject.transform.position != Pos)
        {
            this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, Pos, MoveTime);
        }
        // The move ends only when the position exactly equals the target, which
        // Vector3.MoveTowards gives on the last step.
        if (this.gameObject.transform.position == Pos)
        {//移动完成
            m_IsMoving = false;
        }
    }

    private void OnDisable()
    {
        // This resets the state so a pooled coin starts its next flight at the base speed and low
        // height.
        m_IsMoving = false;
        m_MoveSpeed = 10f;
        SetHeight(1);
    }

}
