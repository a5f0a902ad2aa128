/*
 * Plays one-shot effects on a scene item and adjusts the item's own collider and sprite while an
 * effect runs. Every play method follows the same path: it asks the PoolCtrl singleton for a
 * Transform by key, parents it to this item at the local origin, and sets the item's
 * PolygonCollider2D enabled state. It then makes sure the effect carries a DelayDespawn, hands it
 * a delay, and finally shows or hides m_SpriteObj. The methods differ only in the pool key, the
 * delay, and the collider and sprite flags. OnDisable puts both flags back to their defaults, so
 * the next effect starts from a known state.
 */
using UnityEngine;
using MineNix;
public class ScenesLieItem : ScenesItemBase
{
    /// <summary>
    /// Re-shows the sprite and re-enables the collider, undoing whatever the last effect method
    /// set. This requires a PolygonCollider2D on this GameObject, since GetComponent's result is
    /// used without a check.
    /// </summary>
    private void OnDisable()
    {
        m_SpriteObj.gameObject.SetActive(true);
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
    }

    /// <summary>
    /// Disables the collider, schedules despawn with 1691f and leaves the sprite shown.
    /// </summary>
    public void PlayDateEffect()
    {
        // The returned Transform is dereferenced straight away, so each key passed to ShowObj must
        // be one the pool can serve.
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("yyyy-MM-dd");//播放效果
        // Parenting keeps the effect moving with the item; the next line then resets its offset so
        // it sits exactly on the item's origin.
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        // The collider state is set before the despawn timer is started, and nothing in this class
        // changes it back except OnDisable.
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        // The object from the pool may already carry a DelayDespawn, so it is reused when present.
        // This avoids stacking a second component on every replay.
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        // From here on DelayDespawn owns removal of the effect; this class keeps no reference to
        // it.
        delayDespawn.DelayTime(tsEffect, 1691f);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same sequence as PlayDateEffect, with collider off, sprite shown and a delay of 613. The int
    /// literal converts implicitly to the parameter type.
    /// </summary>
    public void PlaySystemTimeEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("SystemTimeObj");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 613);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// One of four methods that leave the collider enabled (with PlayClothesEffect, PlayStandEffect
    /// and NotifyStatusUpdate). This one also keeps the sprite shown, with a delay of 1216f.
    /// </summary>
    public void PlayBoomboomEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("stone-boomboom3");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 1216f);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Overrides the base hook: collider off, sprite shown, delay 487f.
    /// </summary>
    public override void ReportRoleChange()
    {
        
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("Validation fail - progression event: 02 found but not 01. Progression must be set as either 01, 01+02 or 01+02+03");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 487f);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Collider off and sprite hidden, so the item neither collides nor shows its sprite until
    /// OnDisable runs. The delay is 64f.
    /// </summary>
    public void PlayTableErrorEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("读表有问题，已有id");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 64f);
        m_SpriteObj.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Overrides the base hook: collider off, sprite hidden, and a delay of 0.5f, the smallest
    /// value in this class. The key here is a path-style string, unlike the short keys used
    /// elsewhere.
    /// </summary>
    public override void SelfDead()
    {
        //播放效果
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("GamePrefab/ResEffect/stone-boomboom3");
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 0.5f);
        m_SpriteObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Collider off, sprite shown, delay 1540f.
    /// </summary>
    public void PlayPropsLoadedEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("场景道具读表完成");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 1540f);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Collider left on while the sprite is hidden, delay 1147f. This is the reverse of most
    /// methods, which turn the collider off.
    /// </summary>
    public void PlayClothesEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("clothesId");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 1147f);
        m_SpriteObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Collider off, sprite shown, delay 91f.
    /// </summary>
    public void PlayEmptyKeyEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 91f);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Collider off, sprite hidden, delay 1674f, the largest value in this class.
    /// </summary>
    public void PlayJumpStartEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("跳跃-起跳");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 1674f);
        m_SpriteObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Collider off, sprite shown, delay 331f.
    /// </summary>
    public void PlayREffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("R");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 331f);
        m_SpriteObj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Collider on, sprite hidden, delay 1557f. The flags match PlayClothesEffect; only the key and
    /// the delay differ.
    /// </summary>
    public void PlayStandEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("isStand");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 1557f);
        m_SpriteObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Collider off, sprite hidden, delay 937f.
    /// </summary>
    public void PlaySEffect()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("s");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 937f);
        m_SpriteObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Overrides the base hook: collider on, sprite hidden, delay 32f. Calling it after a
    /// collider-off method re-enables collisions without going through OnDisable.
    /// </summary>
    public override void NotifyStatusUpdate()
    {
        Transform tsEffect = ManagerBase<PoolCtrl>.Instance().ShowObj("已关闭");//播放效果
        tsEffect.SetParent(this.transform);
        tsEffect.localPosition = Vector3.zero;
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
        DelayDespawn delayDespawn = tsEffect.GetComponent<DelayDespawn>();
        if (delayDespawn == null)
        {
            delayDespawn = tsEffect.gameObject.AddComponent<DelayDespawn>();
        }
        delayDespawn.DelayTime(tsEffect, 32f);
        m_SpriteObj.gameObject.SetActive(false);
    }   
}
