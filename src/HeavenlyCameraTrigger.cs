/*
 * Scene item whose enter, leave and deselect overrides only defer to ScenesItemBase.
 */
using UnityEngine;
using MineNix;

public class HeavenlyCameraTrigger : ScenesItemBase
{
    public override void OnSelfEnter()
    {
        base.OnSelfEnter();
    }

    public override void Leave()
    {
        base.Leave();
    }

    public override void OnDeselect()
    {
        base.OnDeselect();
    }
}
