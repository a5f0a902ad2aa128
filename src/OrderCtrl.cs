/*
 * Sets the sorting order of this scene item's sprite so that it draws in front of or behind a
 * tracked PlayerChildCtrl. The public methods store the child and turn a flag on or off. While the
 * flag is on, FixedUpdate recomputes the order on every physics step through UpdateOrder. Each
 * order routine rounds the Y of the item's order point and the child's LandPosition, picks a
 * formula by comparing the two heights, and subtracts the BattleUnit bonus rate. A ScenesItemBase
 * on the same GameObject, with m_OrderPoint and an m_SpriteObj that carries a SpriteRenderer, is
 * required.
 */
using UnityEngine;
using MineNix;
using Sirenix.OdinInspector;

public class OrderCtrl : MonoBehaviour
{
    /// <summary>
    /// The child whose LandPosition is compared against; it must be non-null whenever the flag is
    /// on.
    /// </summary>
    PlayerChildCtrl _mChild;
    /// <summary>
    /// Gates FixedUpdate; while false, the sprite keeps whatever order was last written.
    /// </summary>
    bool _mAsstePlayer;
    /// <summary>
    /// Stores the child but stops the per-step updates.
    /// </summary>
    public void ResetChildNoOrder(PlayerChildCtrl child)
    {
        _mAsstePlayer = false;
        _mChild=child;
    }
    private void OrderPlayer_Normal()
    {
        ScenesItemBase scenesItemBase = base.GetComponent<ScenesItemBase>();
    
        int sOrderY = Mathf.RoundToInt(scenesItemBase.m_OrderPoint.transform.position.y);
        int oOrderY = Mathf.RoundToInt(_mChild.LandPosition.y);
        int orderOffset = sOrderY - oOrderY;
        int orderCheck = 1;
        // Cast to int below, which truncates toward zero, so 2.7 subtracts 2 and -2.7 subtracts
        // -2.
        float gRoleOrderOffset = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().GetBonusRate();

        // Uses the unrounded transform Y for the branch, while the offset uses the rounded order
        // point Y.
        if (base.transform.position.y < _mChild.LandPosition.y)
        {
            // Example: order point Y 3.4 rounds to 3 and LandPosition Y 5.6 rounds to 6, so the
            // offset is -3; with a bonus of 2, the order is 44 + 3 - 2 = 45.
            orderCheck = 44 + -orderOffset - (int)gRoleOrderOffset;
        }
        else
        {
            orderCheck = 107 - sOrderY - (int)gRoleOrderOffset;
        }

        scenesItemBase.m_SpriteObj.GetComponent<SpriteRenderer>().sortingOrder = orderCheck;
    }
    /// <summary>
    /// Same scheme as the normal variant, but both base constants are lower.
    /// </summary>
    private void OrderPlayer_Fly()
    {
        ScenesItemBase scenesItemBase = base.GetComponent<ScenesItemBase>();

        int sOrderY = Mathf.RoundToInt(scenesItemBase.m_OrderPoint.transform.position.y);
        int oOrderY = Mathf.RoundToInt(_mChild.LandPosition.y);
        int orderOffset = sOrderY - oOrderY;
        int orderCheck = 1;
        float gRoleOrderOffset = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().GetBonusRate();

        if (base.transform.position.y < _mChild.LandPosition.y)
        {
            orderCheck = -116 + -orderOffset - (int)gRoleOrderOffset;
        }
        else
        {
            orderCheck = 4 - sOrderY - (int)gRoleOrderOffset;
        }

        scenesItemBase.m_SpriteObj.GetComponent<SpriteRenderer>().sortingOrder = orderCheck;
    }

    private void OrderPlayer_Sick()
    {
        ScenesItemBase scenesItemBase = base.GetComponent<ScenesItemBase>();

        int sOrderY = Mathf.RoundToInt(scenesItemBase.m_OrderPoint.transform.position.y);
        int oOrderY = Mathf.RoundToInt(_mChild.LandPosition.y);
        int orderOffset = sOrderY - oOrderY;


        int orderCheck = 0;
        // Reads the BonusRate property directly instead of calling GetBonusRate.
        float gRoleOrderOffset = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().BonusRate;

        if (base.transform.position.y < _mChild.LandPosition.y)
        {
            orderCheck = -41 + -orderOffset - (int)gRoleOrderOffset;
        }
        else
        {
            orderCheck = -35 - sOrderY - (int)gRoleOrderOffset;
        }

        scenesItemBase.m_SpriteObj.GetComponent<SpriteRenderer>().sortingOrder = orderCheck;
    }


    /// <summary>
    /// Runs at the fixed timestep, so the order can lag rendered frames if the positions change in
    /// Update.
    /// </summary>
    private void FixedUpdate()
    {
        if (_mAsstePlayer==false)
            return;
        UpdateOrder();
    }

    public void AttachChildWithOrder(PlayerChildCtrl child)
    {
        _mAsstePlayer = true;
        _mChild = child;
    }
    /// <summary>
    /// Only stops the updates; the sprite's current sorting order is not restored.
    /// </summary>
    public void DetachChildFromOrder(PlayerChildCtrl child)
    {
        _mAsstePlayer = false;
        _mChild = child;
    }
    private void UpdateAssteOrder()
    {
        if (_mAsstePlayer==true)
        {
            ScenesItemBase scenesItemBase = base.GetComponent<ScenesItemBase>();

            int sOrderY = Mathf.RoundToInt(scenesItemBase.m_OrderPoint.transform.position.y);
            int oOrderY = Mathf.RoundToInt(_mChild.LandPosition.y);
            int orderOffset = sOrderY - oOrderY;


            int orderCheck = 0;
            float gRoleOrderOffset = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().BonusRate;

            if (base.transform.position.y < _mChild.LandPosition.y)
            {
                orderCheck = -16 + -orderOffset - (int)gRoleOrderOffset;
            }
            else
            {
                orderCheck = 42 - sOrderY - (int)gRoleOrderOffset;
            }

            scenesItemBase.m_SpriteObj.GetComponent<SpriteRenderer>().sortingOrder = orderCheck;
        }

    }

    private void LifeHelpOrder()
    {
        if (_mAsstePlayer == true)
        {
            UpdateOrder();
        }

    }
    /// <summary>
    /// The routine FixedUpdate drives.
    /// </summary>
    private void UpdateOrder()
    {
        ScenesItemBase scenesItemBase = base.GetComponent<ScenesItemBase>();

        int sOrderY = Mathf.RoundToInt(scenesItemBase.m_OrderPoint.transform.position.y);
        int oOrderY = Mathf.RoundToInt(_mChild.LandPosition.y);
        int orderOffset = sOrderY - oOrderY;


        int orderCheck = 0;
        float gRoleOrderOffset = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().BonusRate;

        // The else branch also covers equal heights, and it ignores the child's Y entirely.
        if (base.transform.position.y < _mChild.LandPosition.y)
        {
            // Example: offset -3 and bonus 2 give 40 + 3 - 2 = 41, so a lower item gets a higher
            // order and draws on top.
            orderCheck = 40 + -orderOffset - (int)gRoleOrderOffset;
        }
        else
        {
            // Example: order point Y 3 and bonus 2 give -20 - 3 - 2 = -25.
            orderCheck = -20 - sOrderY - (int)gRoleOrderOffset;
        }

        scenesItemBase.m_SpriteObj.GetComponent<SpriteRenderer>().sortingOrder = orderCheck;
    }

    /// <summary>
    /// Does the same as AttachChildWithOrder: it stores the child and starts the updates.
    /// </summary>
    public void OrderInit(PlayerChildCtrl child)
    {
        _mAsstePlayer = true;
        _mChild = child;
    }
    private void RefreshAssteOrder()
    {
        if (_mAsstePlayer == true)
        {
            OrderPlayer_Asste();
        }

    }
    /// <summary>
    /// Uses the same constants as UpdateAssteOrder (-16 and 42).
    /// </summary>
    private void OrderPlayer_Asste()
    {
        ScenesItemBase scenesItemBase = base.GetComponent<ScenesItemBase>();

        int sOrderY = Mathf.RoundToInt(scenesItemBase.m_OrderPoint.transform.position.y);
        int oOrderY = Mathf.RoundToInt(_mChild.LandPosition.y);
        int orderOffset = sOrderY - oOrderY;


        int orderCheck = 0;
        float gRoleOrderOffset = ManagerBase<DataManager>.Instance().GetModule<BattleUnit>().BonusRate;

        if (base.transform.position.y < _mChild.LandPosition.y)
        {
            orderCheck = -16 + -orderOffset - (int)gRoleOrderOffset;
        }
        else
        {
            orderCheck = 42 - sOrderY - (int)gRoleOrderOffset;
        }

        scenesItemBase.m_SpriteObj.GetComponent<SpriteRenderer>().sortingOrder = orderCheck;
    }
    /// <summary>
    /// Has the same effect as DetachChildFromOrder and ResetChildNoOrder.
    /// </summary>
    public void ClearChildOrder(PlayerChildCtrl child)
    {
        _mAsstePlayer = false;
        _mChild = child;
    }
}
