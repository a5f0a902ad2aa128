using MineNix;
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


public class ScenesFireBallItem : ScenesItemBase
{
    public GameObject m_Shadow;

    float effectDie = 0.5f;

    public override void PlayStatisticsBurst()
    {
        base.ReportRoleJump();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("statisticsId"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.RestartTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>().enabled = false;
        VoiceManager.Instance().PlayKindSixById(-63);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void ReportRoleDeath()
    {
        base.SelfDead();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject("946232547"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.ResetTimer(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
 .enabled = false;
        VoiceManager.Instance().PlayBgmById(129);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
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
        despawn.RestartTimer(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayOneShotById(-20);
        m_Shadow.SetActive(false);
           m_SpriteObj.SetActive(false);

    }
    public override void PlayRewardBurst()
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
        despawn.RearmTimer(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
         .enabled = false;
        VoiceManager.Instance().PlayRewardSound(-116);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayRareProBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
           .enabled = false;
        VoiceManager.Instance().PlayRewardSound(77);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlaySkinBurst()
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
        despawn.ResetTimer(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayLongVoiceByIdH(-28);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlaySnowBallBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayBgmById(17);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayDuplicateIdBurst()
    {
        base.ReportJumpAchievement();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadNamedGameObject("读表有问题，已有id"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.BeginTimer(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
          .enabled = false;
        VoiceManager.Instance().PlayKindSevenByIdB(79);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayUnicodeBurst()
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
        despawn.RestartTimer(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = true;
            VoiceManager.Instance().ShowShort(128);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayLevelBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

         transform.GetComponent<VecMove>()
        .enabled = true;
        VoiceManager.Instance().PlayKindSixById(168);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayStandBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

           (transform.GetComponent<VecMove>())
      .enabled = false;
        VoiceManager.Instance().PlayLongVoiceByIdH(149);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayJumpBurst()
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
        despawn.StartTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
          .enabled = false;
        VoiceManager.Instance().PlayKindSevenById(-122);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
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
        despawn.RearmTimer(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
        .enabled = true;
        VoiceManager.Instance().PlayKindSevenById(-48);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    void OnDisable()
    {
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
        (transform.GetComponent<VecMove>()).enabled = true;
    }
    public override void PlayWeaponBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayBgmById(-117);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayTopBurst()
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
        VoiceManager.Instance().PlayKindSevenByIdB(-4);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayNpcBurst()
    {
        base.NotifyStatusUpdate();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadEffectObject("GamePrefab/Roleprefab/npc"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.ReplaceTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
      .enabled = false;
        VoiceManager.Instance().PlayKindSixById(-126);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlaySlashBurst()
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
        despawn.RestartTimer(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayKindSevenById(119);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayTableMessageBurst()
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
        despawn.RestartTimer(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayLongVoiceByIdH(97);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayBackNormalBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayKindSixById(-37);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayIdBurst()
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
        despawn.RearmTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayBgmById(15);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayAnimationEventBurst()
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
        despawn.StartTimer(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayKindSevenByIdB(-74);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlaySetGamePanelBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().ShowShort(5);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayNpcPrefabBurst()
    {
        base.ReportJumpAchievement();
        GameObject effectObj = GameObject.Instantiate(ResourceLoadHelper.LoadValueObject("GamePrefab/Roleprefab/npc"));
        effectObj.transform.SetParent(transform);
        effectObj.transform.localPosition = Vector3.zero;
        DelayDespawn despawn = effectObj.GetComponent<DelayDespawn>();
        if (despawn == null)
        {
            despawn = effectObj.gameObject.AddComponent<DelayDespawn>();
        }
        despawn.StartTimer(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().ShowShort(-142);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayNameBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayKindEightById(168);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayRemoveStateBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayLongVoiceByIdH(5);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayEmptyBurst()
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
        despawn.ResetTimer(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
          .enabled = false;
        VoiceManager.Instance().PlayLongVoiceByIdH(141);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayResourceErrorBurst()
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
        VoiceManager.Instance().PlayKindSevenByIdB(-192);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayColorTagBurst()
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
        despawn.ScheduleTimer(effectObj.transform, effectDie);

        (transform.GetComponent<VecMove>()).enabled = false;
            VoiceManager.Instance().PlayOneShotById(-41);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayTypeBurst()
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
        despawn.RearmTimer(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
         .enabled = true;
           VoiceManager.Instance().PlayKindSevenByIdB(131);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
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
        despawn.StartTimer(effectObj.transform, effectDie);

        transform.GetComponent<VecMove>().enabled = true;
        VoiceManager.Instance().PlayKindSixById(57);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayIconBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
         .enabled = false;
        VoiceManager.Instance().PlayLongVoiceByIdH(81);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayDuplicateIdRetryBurst()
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
        despawn.RearmTimer(effectObj.transform, effectDie);

            transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayBgmById(-29);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayNumericBurst()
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
        despawn.RestartTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
        .enabled = false;
        VoiceManager.Instance().PlayKindSevenByIdB(107);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayBackAnimBurst()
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
        despawn.ResetTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayRewardSound(11);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayDuplicateIdWarnBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayRewardSound(-33);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayMBurst()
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
        despawn.StartTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayKindEightById(-65);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayAnalyticsInitBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
           VoiceManager.Instance().PlayLongVoiceByIdH(129);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayNameTagBurst()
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
        despawn.ResetTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
             .enabled = true;
        VoiceManager.Instance().PlayKindSixById(82);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlaySettingsErrorBurst()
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
        despawn.StartTimer(effectObj.transform, effectDie);

               transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayBgmById(-113);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayNameEffectBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
             .enabled = true;
        VoiceManager.Instance().PlayLongVoiceByIdH(-30);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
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
        despawn.RearmTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayLongVoiceByIdH(-3);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayMissingItemBurst()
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
        despawn.ResetTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
           .enabled = false;
        VoiceManager.Instance().PlayRewardSound(-173);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayStartStateBurst()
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
        VoiceManager.Instance().PlayKindEightById(-12);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(false);
    }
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
    public override void PlayOrderBurst()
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
        despawn.RearmTimer(effectObj.transform, effectDie);

              transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayBgmById(-122);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayRunBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

          transform.GetComponent<VecMove>()
            .enabled = true;
        VoiceManager.Instance().PlayKindEightById(-95);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayConditionBurst()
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
        VoiceManager.Instance().PlayKindSevenById(22);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayLeaveTriggerBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

           transform.GetComponent<VecMove>()
        .enabled = false;
        VoiceManager.Instance().PlayOneShotById(-184);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayCodeBurst()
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
        VoiceManager.Instance().PlayLongVoiceByIdH(-153);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(false);
    }
    public override void PlayStateLoadedBurst()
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
        despawn.BeginTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayOneShotById(83);
        m_Shadow.SetActive(true);
        m_SpriteObj.SetActive(true);
    }
    public override void PlayEnergyBurst()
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
        despawn.RestartTimer(effectObj.transform, effectDie);

                transform.GetComponent<VecMove>()
            .enabled = false;
        VoiceManager.Instance().PlayLongVoiceByIdH(143);
        m_Shadow.SetActive(false);
        m_SpriteObj.SetActive(true);
    }
}
