/*
 * Drives a scene item's display states, each set by one public method. Each method calls a
 * base-class hook, spawns a short-lived effect object at the item's centre, then sets all five
 * switches: VecMove, CircleCollider2D, shadow, snow effect and sprite. Because every method writes
 * all five, the last call fully decides the item's look and physics, with nothing carried over
 * from the earlier state. The code expects VecMove and CircleCollider2D on this same GameObject.
 * Disabling the item destroys it, so no state can be entered afterwards.
 */
using System;
using UnityEngine;

public class ScenesSnowBallItem : ScenesItemBase
{
	/// <summary>
	/// Given to DelayDestroy.DelayTime for every spawned effect object; with the default of 1, each
	/// effect is handed the value 1.
	/// </summary>
	private float effectDuration = 1f;

	/// <summary>
	/// Toggled by every state method, so it must be assigned before any of them runs.
	/// </summary>
	public GameObject m_SnowEffect;

	public GameObject m_Shadow;

	/// <summary>
	/// Result: shadow and sprite shown, snow hidden, and the item frozen with its collider off.
	/// </summary>
	public void EnterShadowState()
	{
		base.NotifyServerListRequest();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadNamedGameObject("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW"));
		// As a child of the item, the effect moves with it and is destroyed if the item is
		// destroyed first.
		gameObject.transform.SetParent(base.transform);
		// Set after parenting so the zero is relative to the item, centring the effect on it.
		gameObject.transform.localPosition = Vector3.zero;
		// The effect removes itself after effectDuration, whatever state the item enters next.
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = false;
		m_Shadow.SetActive(value: true);
		m_SnowEffect.SetActive(value: false);
		m_SpriteObj.SetActive(value: true);
	}

	public void EnterSnowState()
	{
		base.ReportAbilityAndPhoto();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadNamedGameObject("/painful2Web/version/get.do"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = false;
		m_Shadow.SetActive(value: false);
		m_SnowEffect.SetActive(value: true);
		m_SpriteObj.SetActive(value: true);
	}

	/// <summary>
	/// Base logic runs first; then every visual is hidden, movement stops and the collider is
	/// turned off.
	/// </summary>
	public override void SelfDead()
	{
		base.SelfDead();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadEffectObject("SnowBallEffect"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = false;
		m_Shadow.SetActive(value: false);
		m_SnowEffect.SetActive(value: false);
		m_SpriteObj.SetActive(value: false);
	}

	/// <summary>
	/// Unlike SelfDead, this leaves the collider on while stopping movement, with only the snow
	/// effect visible.
	/// </summary>
	public override void ReportBuildAndVideo()
	{
		base.ReportBuildAndVideo();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadNamedGameObject("taskId"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = true;
		m_Shadow.SetActive(value: false);
		m_SnowEffect.SetActive(value: true);
		m_SpriteObj.SetActive(value: false);
	}

	public void EnterAnalyticsState()
	{
		// Calls the base version rather than this class's override, so the override's extra effect
		// is not also spawned.
		base.ReportBuildAndVideo();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadEffectObject("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = true;
		m_Shadow.SetActive(value: true);
		m_SnowEffect.SetActive(value: true);
		m_SpriteObj.SetActive(value: false);
	}

	public void EnterMissingTaskState()
	{
		base.ReportRoleChange();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadEffectObject("无此任务="));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = true;
		m_Shadow.SetActive(value: true);
		m_SnowEffect.SetActive(value: false);
		m_SpriteObj.SetActive(value: false);
	}

	public void EnterMoneyState()
	{
		base.ReportWaitDeath();
		// Loaded through LoadValueObject, unlike the effect and named-object loaders used by the
		// other states.
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadValueObject("moneyNum"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = true;
		m_Shadow.SetActive(value: false);
		m_SnowEffect.SetActive(value: true);
		m_SpriteObj.SetActive(value: true);
	}

	/// <summary>
	/// The only state here that turns VecMove on; every other method turns it off.
	/// </summary>
	public void EnterMovingState()
	{
		base.NotifyStatusUpdate();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadNamedGameObject(""));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = true;
		base.transform.GetComponent<CircleCollider2D>().enabled = true;
		m_Shadow.SetActive(value: true);
		m_SnowEffect.SetActive(value: true);
		m_SpriteObj.SetActive(value: false);
	}

	/// <summary>
	/// Any deactivation, including one by a parent, destroys the item, so hiding it cannot later be
	/// undone with SetActive(true).
	/// </summary>
	private void OnDisable()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// Shows all three visuals but keeps the item frozen and its collider off.
	/// </summary>
	public void EnterSloganState()
	{
		base.ReportRoleChange();
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourceLoadHelper.LoadNamedGameObject("slogen"));
		gameObject.transform.SetParent(base.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.AddComponent<DelayDestroy>().DelayTime(effectDuration);
		base.transform.GetComponent<VecMove>().enabled = false;
		base.transform.GetComponent<CircleCollider2D>().enabled = false;
		m_Shadow.SetActive(value: true);
		m_SnowEffect.SetActive(value: true);
		m_SpriteObj.SetActive(value: true);
	}
}
