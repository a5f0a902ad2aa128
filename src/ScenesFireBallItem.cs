/*
 * Spawns short-lived effect objects on a scene item and, in the same call, switches the item's
 * movement, shadow and sprite for one event. Each burst method and each override first runs one
 * base-class hook. It then instantiates a prefab from one of the ResourceLoadHelper loaders,
 * attaches it at the item's origin and makes sure a DelayDespawn schedules its removal after
 * effectDie. Next it enables or disables the VecMove on the same object, passes a cue number to
 * VoiceManager, and sets m_Shadow and m_SpriteObj active or inactive. Every burst writes these
 * three flags outright, so the last burst called decides them, and OnDisable turns all three back
 * on. Calls made through base reach the base implementations, never this class's overrides.
 */
using MineNix;
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


/// <summary>
/// Subclass of ScenesItemBase whose visual reactions all live in the burst methods. m_SpriteObj
/// comes from the base class and must be assigned, because every method here calls SetActive on it.
/// </summary>
public class ScenesFireBallItem : ScenesItemBase
{
    /// <summary>
    /// Shadow object switched by every burst and set active again by OnDisable. It is public and
    /// this class never assigns it, so it must be set from outside, or the first SetActive call
    /// throws.
    /// </summary>
    public GameObject m_Shadow;

    /// <summary>
    /// Single delay handed to DelayDespawn.DelayTime for every spawned effect. Changing 0.5 here
    /// changes the scheduled removal of all of them at once; nothing in this class changes it at
    /// run time.
    /// </summary>
    float effectDie = 0.5f;

    /// <summary>
    /// Each burst below follows this same sequence and differs only in base hook, loader, key, cue
    /// channel and the three on/off values. Calling a burst twice spawns two effect instances, each
    /// scheduled separately, because nothing here reuses or removes an earlier one.
    /// </summary>
    public void PlayStatisticsBurst()
    {
        // The base hook runs first, before any effect exists. If the base sets m_Shadow or
        // m_SpriteObj, the values written at the end of this method replace them.
        base.ReportRoleJump();
        // Instantiate makes a fresh copy, so the loaded asset itself is never parented or
        // scheduled for removal. Only the copy is.
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("statisticsId"));
        // Parenting makes the effect follow the item while VecMove moves it. Destroying the item
        // destroys the effect along with it.
        effectObj.transform.SetParent(transform);
        // This must come after SetParent, because localPosition is relative to the parent, so here
        // it snaps the effect to the item's pivot. Set before parenting, it would place the effect
        // at the world origin, and SetParent, which keeps world position by default, would leave
        // it there.
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        // Reuses a DelayDespawn the prefab already carries on its root, so a second one is not
        // added. GetComponent checks only the root object, not its children.
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        // From here on DelayDespawn owns the effect's removal, using the effect's transform and
        // effectDie (0.5). Nothing else in this class destroys it.
        despawn.DelayTime(effectObj.transform, effectDie);

           // Needs a VecMove on the same GameObject: without one, GetComponent returns null and
           // setting enabled throws, which also skips the cue and visibility steps below. A
           // disabled component gets no Unity update callbacks, so the item stays still until a
           // later burst or OnDisable enables it again.
           transform.GetComponent<VecMove>().enabled = false;
        // Each burst passes its own cue number to one of VoiceManager's ShowShort, ShowLong or
        // ShowBGM. The number is passed through unchanged.
        VoiceManager.Instance().ShowShort(-63);
        // Both objects are set outright rather than toggled, so the result is the same whatever an
        // earlier burst left. This burst ends with the shadow and sprite both visible.
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Override reached by virtual calls from outside. It runs base.SelfDead rather than
    /// base.ReportRoleDeath, and that call reaches the base version, not this class's SelfDead
    /// override, so the effect that override spawns does not appear here. It ends with movement
    /// off, the shadow hidden and the sprite shown.
    /// </summary>
    public override void ReportRoleDeath()
    {
        base.SelfDead();
        // The key goes through LoadValueObject here. The bursts spread over five
        // ResourceLoadHelper loaders, so check which one a burst uses before editing its key.
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject("946232547"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
 .enabled = false;
        // Uses ShowBGM here, where most bursts use ShowShort.
        VoiceManager.Instance().ShowBGM(129);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Override that runs the base NotifyRoleStateChange, not the base NotifyServerListRequest.
    /// Bursts that call base.NotifyServerListRequest, such as PlayIconBurst and PlayOrderBurst,
    /// reach the base version and never spawn this effect. It leaves movement off with the shadow
    /// and sprite both hidden, so only the new effect shows.
    /// </summary>
    public override void NotifyServerListRequest()
    {
        base.NotifyRoleStateChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("\\f"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(-20);
        m_Shadow.SetActive(false);
           m_SpriteObj.SetActive(false);

    }
    /// <summary>
    /// Same base hook as the override above but a different loader. It ends with movement off and
    /// the item fully shown, so called after NotifyServerListRequest it undoes that method's
    /// hiding.
    /// </summary>
    public void PlayRewardBurst()
    {
        base.NotifyRoleStateChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("rewardId"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
         .enabled = false;
        VoiceManager.Instance().ShowShort(-116);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Runs base.ReportWaitDeath, then leaves the item stopped with the sprite shown and the shadow
    /// hidden.
    /// </summary>
    public void PlayRareProBurst()
    {
        base.ReportWaitDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("rarePro"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
           .enabled = false;
        VoiceManager.Instance().ShowShort(77);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// One of the bursts that turns VecMove on, so the item keeps moving while its parented effect
    /// travels with it. The sprite is hidden while the shadow stays shown, and the cue goes through
    /// ShowLong.
    /// </summary>
    public void PlaySkinBurst()
    {
        base.ReportRoleJump();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("Role/Skin/"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowLong(-28);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Runs the base SelfDead directly, bypassing this class's SelfDead override, so only this
    /// method's effect is spawned. It leaves the item stopped and fully hidden, with its cue
    /// through ShowBGM.
    /// </summary>
    public void PlaySnowBallBurst()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("SnowBallEffect"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowBGM(17);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// base.ReportJumpAchievement reaches the base version, not this class's override further down,
    /// which would otherwise add a second effect and turn movement on. The item ends stopped and
    /// hidden.
    /// </summary>
    public void PlayDuplicateIdBurst()
    {
        base.ReportJumpAchievement();
        // The same key string is also passed by PlayTableMessageBurst and
        // PlayDuplicateIdRetryBurst through LoadEffectObject, and by PlayDuplicateIdWarnBurst
        // through LoadMoveTargetObject. Editing it here leaves those unchanged.
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("读表有问题，已有id"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
          .enabled = false;
        VoiceManager.Instance().ShowShort(79);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Runs base.ReportWaitDeath and keeps movement on, with the shadow hidden and the sprite
    /// shown.
    /// </summary>
    public void PlayUnicodeBurst()
    {
        base.ReportWaitDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject("\\u"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = true;
            VoiceManager.Instance().ShowShort(128);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// base.ReportRoleChange reaches the base version, not this class's ReportRoleChange override,
    /// so that override's effect is not added. The item keeps moving but is hidden, and its cue
    /// number is the same one PlayNameBurst uses.
    /// </summary>
    public void PlayLevelBurst()
    {
        base.ReportRoleChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("Lv."));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

         transform.GetComponent<VecMove>()
        .enabled = true;
        VoiceManager.Instance().ShowShort(168);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// First of several bursts built on base.ReportBuildAndVideo. It stops movement, shows the
    /// shadow and sprite, and plays its cue through ShowLong.
    /// </summary>
    public void PlayStandBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("stand"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           (transform.GetComponent<VecMove>())
      .enabled = false;
        VoiceManager.Instance().ShowLong(149);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Same base hook and loader as PlayStandBurst. It differs in using ShowShort and in hiding the
    /// shadow.
    /// </summary>
    public void PlayJumpBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("jump"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
          .enabled = false;
        VoiceManager.Instance().ShowShort(-122);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Override that calls its own base version first, so the base behaviour is kept and the effect
    /// is layered on top. It keeps movement on, hides the shadow and shows the sprite.
    /// PlayLevelBurst, PlayMissingItemBurst and PlayLeaveTriggerBurst call base.ReportRoleChange
    /// and so skip this override.
    /// </summary>
    public override void ReportRoleChange()
    {
        base.ReportRoleChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("Validation fail - progression event: 03 found but 01+02 are invalid. Progression must be set as either 01, 01+02 or 01+02+03."));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
        .enabled = true;
        VoiceManager.Instance().ShowShort(-48);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Unity calls this whenever the component or its GameObject is disabled, and before
    /// destruction. It turns shadow, sprite and movement back on, so a re-enabled item starts from
    /// that state whichever burst ran last. Effects still parented to the item are left to their
    /// DelayDespawn.
    /// </summary>
    void OnDisable()
    {
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
        (transform.GetComponent<VecMove>()).enabled = true;
    }
    /// <summary>
    /// Base ReportBuildAndVideo hook with its cue through ShowBGM. It stops movement, hides the
    /// shadow and shows the sprite.
    /// </summary>
    public void PlayWeaponBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("Weapon"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowBGM(-117);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// base.NotifyStatusUpdate reaches the base version, not this class's override, so no second
    /// effect comes from there. It stops movement and shows the shadow only.
    /// </summary>
    public void PlayTopBurst()
    {
        base.NotifyStatusUpdate();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("isTop"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(-4);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Same hook as PlayTopBurst, but it loads through LoadEffectObject and hides both the shadow
    /// and the sprite.
    /// </summary>
    public void PlayNpcBurst()
    {
        base.NotifyStatusUpdate();
        // PlayNpcPrefabBurst passes this same key to LoadValueObject instead.
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("GamePrefab/Roleprefab/npc"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
      .enabled = false;
        VoiceManager.Instance().ShowShort(-126);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Stops movement and hides both the shadow and the sprite, leaving only the spawned effect
    /// visible.
    /// </summary>
    public void PlaySlashBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("/"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(119);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Shares its key and loader with PlayDuplicateIdRetryBurst but runs base.ReportBuildAndVideo
    /// and uses ShowLong. The item ends stopped and hidden.
    /// </summary>
    public void PlayTableMessageBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("读表有问题，已有id"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowLong(97);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Another burst that calls base.SelfDead directly. It ends in the same state as
    /// PlaySnowBallBurst (stopped, hidden) and differs in loader, key and cue channel.
    /// </summary>
    public void PlayBackNormalBurst()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("IsBackNoml"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(-37);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Calls the base ReportJumpAchievement and keeps movement on with only the sprite shown. Its
    /// cue goes through ShowBGM.
    /// </summary>
    public void PlayIdBurst()
    {
        base.ReportJumpAchievement();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("id"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowBGM(15);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Same base NotifyRoleStateChange hook and end state as the NotifyServerListRequest override:
    /// stopped, with shadow and sprite hidden.
    /// </summary>
    public void PlayAnimationEventBurst()
    {
        base.NotifyRoleStateChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("Animation event with object parameter had no object"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(-74);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Runs base.ReportWaitDeath and loads through LoadMoveTargetObject. It stops movement and
    /// shows both the shadow and the sprite.
    /// </summary>
    public void PlaySetGamePanelBurst()
    {
        base.ReportWaitDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("UILayer/SetGamePanel"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(5);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Keeps movement on and shows everything, so the item looks as OnDisable would leave it, plus
    /// a child effect until DelayDespawn removes it.
    /// </summary>
    public void PlayNpcPrefabBurst()
    {
        base.ReportJumpAchievement();
        // Same key as PlayNpcBurst, but looked up through LoadValueObject.
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject("GamePrefab/Roleprefab/npc"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowShort(-142);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Runs base.SelfDead yet leaves the item moving and fully visible, the same flags OnDisable
    /// restores. Its cue number matches PlayLevelBurst's.
    /// </summary>
    public void PlayNameBurst()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("sName:"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowShort(168);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base ReportJumpAchievement hook. It stops movement, hides the shadow, shows the sprite and
    /// sends its cue through ShowLong.
    /// </summary>
    public void PlayRemoveStateBurst()
    {
        base.ReportJumpAchievement();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("移除状态技能="));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowLong(5);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base ReportRoleJump hook. It stops the item and hides it entirely, with its cue through
    /// ShowLong.
    /// </summary>
    public void PlayEmptyBurst()
    {
        base.ReportRoleJump();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject(""));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
          .enabled = false;
        VoiceManager.Instance().ShowLong(141);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Base ReportBuildAndVideo hook that keeps movement on, with the shadow shown and the sprite
    /// hidden.
    /// </summary>
    public void PlayResourceErrorBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("Validation fail - resource event - currency: Not found in list of pre-defined resource currencies. String: "));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
    despawn.DelayTime(effectObj.transform, effectDie);

           (transform.GetComponent<VecMove>())
          .enabled = true;
        VoiceManager.Instance().ShowShort(-192);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Stops movement and shows only the sprite. The VecMove access is written as one statement
    /// here but behaves like the other bursts.
    /// </summary>
    public void PlayColorTagBurst()
    {
        base.ReportRoleJump();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("</color>"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

        (transform.GetComponent<VecMove>()).enabled = false;
            VoiceManager.Instance().ShowShort(-41);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// base.NotifyStatusUpdate reaches the base version, not the override below. It keeps movement
    /// on and shows the shadow and sprite.
    /// </summary>
    public void PlayTypeBurst()
    {
        base.NotifyStatusUpdate();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("type"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
         .enabled = true;
           VoiceManager.Instance().ShowShort(131);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Override that runs base.ReportWaitDeath instead of its own base version, so the base
    /// NotifyStatusUpdate is not run when callers use this item's NotifyStatusUpdate. It keeps
    /// movement on while hiding the shadow and sprite.
    /// </summary>
    public override void NotifyStatusUpdate()
    {
        base.ReportWaitDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("<color=#B85959>0</color>"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

        transform.GetComponent<VecMove>().enabled = true;
        VoiceManager.Instance().ShowShort(57);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Calls the base NotifyServerListRequest, not this class's override, so only this method's
    /// effect is spawned. It stops the item, shows it fully and uses a ShowLong cue.
    /// </summary>
    public void PlayIconBurst()
    {
        base.NotifyServerListRequest();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("icon"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
         .enabled = false;
        VoiceManager.Instance().ShowLong(81);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Same base hook as PlayIconBurst. It keeps movement on, hides the shadow and sprite, and
    /// sends its cue through ShowBGM.
    /// </summary>
    public void PlayDuplicateIdRetryBurst()
    {
        base.NotifyServerListRequest();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("读表有问题，已有id"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowBGM(-29);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Runs base.ReportWaitDeath. It stops movement, hides the shadow and shows the sprite.
    /// </summary>
    public void PlayNumericBurst()
    {
        base.ReportWaitDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("946232543"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
        .enabled = false;
        VoiceManager.Instance().ShowShort(107);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base NotifyRoleStateChange hook. It stops the item and shows both the shadow and the sprite.
    /// </summary>
    public void PlayBackAnimBurst()
    {
        base.NotifyRoleStateChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject("backAnPath"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(11);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Calls base.SelfDead directly, keeps movement on, shows the shadow and hides the sprite.
    /// </summary>
    public void PlayDuplicateIdWarnBurst()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("读表有问题，已有id"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowShort(-33);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Also calls base.SelfDead. It keeps movement on with only the sprite visible.
    /// </summary>
    public void PlayMBurst()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("m"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowShort(-65);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Calls the base ReportRoleDeath, not this class's override, which would itself run
    /// base.SelfDead and spawn a different effect. It stops movement, shows everything and uses a
    /// ShowLong cue.
    /// </summary>
    public void PlayAnalyticsInitBurst()
    {
        base.ReportRoleDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
           VoiceManager.Instance().ShowLong(129);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Keeps moving with the shadow shown and the sprite hidden. Its key is the same one
    /// PlayNameEffectBurst passes to LoadMoveTargetObject, but here it goes through
    /// LoadEffectObject.
    /// </summary>
    public void PlayNameTagBurst()
    {
        base.ReportWaitDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("name"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
             .enabled = true;
        VoiceManager.Instance().ShowShort(82);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Runs base.ReportAbilityAndPhoto, the same base hook the ReportJumpAchievement override uses.
    /// It stops movement, shows only the shadow and sends its cue through ShowBGM.
    /// </summary>
    public void PlaySettingsErrorBurst()
    {
        base.ReportAbilityAndPhoto();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("Error getting Settings in InitAPI: "));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowBGM(-113);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Base ReportBuildAndVideo hook that keeps movement on and shows everything, with its cue
    /// through ShowLong.
    /// </summary>
    public void PlayNameEffectBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("name"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
             .enabled = true;
        VoiceManager.Instance().ShowLong(-30);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Override that runs base.ReportAbilityAndPhoto, not its own base version.
    /// PlayDuplicateIdBurst, PlayIdBurst, PlayNpcPrefabBurst, PlayRemoveStateBurst and PlayRunBurst
    /// call base.ReportJumpAchievement and so skip this override. It keeps movement on and shows
    /// everything.
    /// </summary>
    public override void ReportJumpAchievement()
    {
        base.ReportAbilityAndPhoto();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject(""));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowLong(-3);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// base.ReportRoleChange reaches the base version, not the override above. It stops movement
    /// and shows only the shadow.
    /// </summary>
    public void PlayMissingItemBurst()
    {
        base.ReportRoleChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("无此场景物品ID"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
           .enabled = false;
        VoiceManager.Instance().ShowShort(-173);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Base ReportBuildAndVideo hook through LoadMoveTargetObject. It keeps movement on and shows
    /// only the shadow.
    /// </summary>
    public void PlayStartStateBurst()
    {
        base.ReportBuildAndVideo();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("开始状态，服装ID="));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
         despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
           .enabled = true;
        VoiceManager.Instance().ShowShort(-12);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Override of SelfDead that keeps the base behaviour by calling it first, then spawns its own
    /// effect, stops movement and hides the shadow and sprite. The ReportRoleDeath override and
    /// bursts such as PlaySnowBallBurst, PlayBackNormalBurst, PlayNameBurst and PlayMBurst call
    /// base.SelfDead and bypass this method.
    /// </summary>
    public override void SelfDead()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("stone-boomboom3"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
       despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(1024);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Base NotifyServerListRequest hook. It stops the item, shows everything and sends its cue
    /// through ShowBGM.
    /// </summary>
    public void PlayOrderBurst()
    {
        base.NotifyServerListRequest();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("order"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowBGM(-122);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base ReportJumpAchievement hook. It keeps moving but hides the shadow and sprite.
    /// </summary>
    public void PlayRunBurst()
    {
        base.ReportJumpAchievement();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("isRun"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowShort(-95);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Calls the base ReportRoleDeath like PlayAnalyticsInitBurst, but keeps movement on. It shows
    /// everything and uses ShowShort rather than ShowLong.
    /// </summary>
    public void PlayConditionBurst()
    {
        base.ReportRoleDeath();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("conditionNum"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
       despawn.DelayTime(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
             .enabled = true;
        VoiceManager.Instance().ShowShort(22);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base ReportRoleChange hook. It stops movement and shows only the sprite.
    /// </summary>
    public void PlayLeaveTriggerBurst()
    {
        base.ReportRoleChange();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("离开触发"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
        .enabled = false;
        VoiceManager.Instance().ShowShort(-184);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base NotifyServerListRequest hook. It keeps movement on, hides everything and uses a
    /// ShowLong cue.
    /// </summary>
    public void PlayCodeBurst()
    {
        base.NotifyServerListRequest();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("code"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
         despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowLong(-153);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    /// <summary>
    /// Base ReportRoleJump hook through LoadMoveTargetObject. It stops movement and shows
    /// everything.
    /// </summary>
    public void PlayStateLoadedBurst()
    {
        base.ReportRoleJump();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadMoveTargetObject("人物状态读表完成"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(83);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    /// <summary>
    /// Base ReportRoleJump hook. It stops movement, hides the shadow, shows the sprite and uses a
    /// ShowLong cue. Like every burst, it leaves the three flags set until another burst or
    /// OnDisable changes them.
    /// </summary>
    public void PlayEnergyBurst()
    {
        base.ReportRoleJump();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadSpaceObject("playerEnergy"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.DelayTime(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowLong(143);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
}
