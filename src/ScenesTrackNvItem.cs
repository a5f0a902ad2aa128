/*
 * On death, shows a pooled explosion effect on the item, schedules a delayed despawn for it, and
 * hides the shadow and sprite and disables the circle collider.
 */
using UnityEngine;

public class ScenesTrackNvItem : ScenesItemBase
{
    public GameObject m_Shadow;

    /// <summary>
    /// Delay passed to DelayDespawn for the spawned explosion effect.
    /// </summary>
    private float m_DespawnDelay = 0.5f;

    public override void SelfDead()
    {
        base.SelfDead();
        Transform obj = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj("GamePrefab/ResEffect/stone-boomboom3");
        // Parenting to the item and zeroing the local position centres the effect on the item, and
        // it then moves with the item.
        obj.SetParent(base.transform);
        obj.localPosition = Vector3.zero;
        obj.gameObject.AddComponent<DelayDespawn>().DelayTime(obj, m_DespawnDelay);
        m_Shadow.SetActive(value: false);
        m_SpriteObj.SetActive(value: false);
        base.gameObject.GetComponent<CircleCollider2D>().enabled = false;
    }
}
