/*
 * Spawns pooled visual effects under this object's transform and schedules each one to be
 * despawned after a lifetime. Every public Play/On method is a thin wrapper that picks one of five
 * private creators, a local position (zero or caller-given) and a duration, which is sometimes a
 * fixed value. Each creator follows the same path: it fetches a Transform from the PoolCtrl
 * singleton by a creator-specific prefix plus the effect name, then parents it here, activates or
 * deactivates it, and initialises any EffectObject. It then sets the local position and hands the
 * transform and lifetime to a DelayDespawn component on the object. PlayerRunObj is a separate
 * data-only component holding public references for a role.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Runtime;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using UnityEngine;

public class PlayerEffect : MonoBehaviour
{
	public void OnEffectAwake()
	{
	}

	public void PlayActiveEffect(string effectName, float duration)
	{
		this.CreateActiveEffect(effectName, base.transform, Vector3.zero, duration);
	}

	public void PlayHiddenEffectAt(string effectName, Vector3 position, float duration)
	{
		this.CreateHiddenEffect(effectName, base.transform, position, duration);
	}

	public void OnEffectStart()
	{
	}

	public void PlayResEffectTimed(string effectName)
	{
		// The fixed 547 is not the ResEffect sentinel 0, so the lifetime is 547 rather than a clip
		// length.
		this.CreateResEffect(effectName, base.transform, Vector3.zero, 547f);
	}

	public void PlayQualityEffectAt(string effectName, Vector3 position, float duration)
	{
		this.CreateQualityEffect(effectName, base.transform, position, duration);
	}

	public void PlayRoleDeadEffectAt(string effectName, Vector3 position, float duration)
	{
		this.CreateRoleDeadEffect(effectName, base.transform, position, duration);
	}

	public void PlayQualityEffectTimed(string effectName)
	{
		this.CreateQualityEffect(effectName, base.transform, Vector3.zero, 1653f);
	}

	public void PlayHiddenEffectAtSpot(string effectName, Vector3 position, float duration)
	{
		this.CreateHiddenEffect(effectName, base.transform, position, duration);
	}

	public void OnEffectPause()
	{
	}

	public void PlayRoleDeadEffectTimed(string effectName)
	{
		this.CreateRoleDeadEffect(effectName, base.transform, Vector3.zero, 1347f);
	}

	public void PlayActiveEffectDelayed(string effectName, float duration)
	{
		this.CreateActiveEffect(effectName, base.transform, Vector3.zero, duration);
	}

	public void PlayRoleDeadEffectAtSpot(string effectName, Vector3 position, float duration)
	{
		this.CreateRoleDeadEffect(effectName, base.transform, position, duration);
	}

	public void OnEffectResume()
	{
	}

	public void OnEffectStop()
	{
	}

	public void OnEffectReset()
	{
	}

	/// <summary>
	/// Passing 0 hits CreateResEffect's sentinel, so the lifetime becomes the length of the effect
	/// animator's first clip.
	/// </summary>
	public void OnCreatSelfEffectObj(string effectName)
	{
		this.CreateResEffect(effectName, base.transform, Vector3.zero, 0f);
	}

	public void PlayResEffectLong(string effectName)
	{
		this.CreateResEffect(effectName, base.transform, Vector3.zero, 1002f);
	}

	public void PlayQualityEffectLong(string effectName)
	{
		this.CreateQualityEffect(effectName, base.transform, Vector3.zero, 1285f);
	}

	/// <summary>
	/// Looks up the pool key "-" + effectName and leaves the spawned object inactive, so it is
	/// parented and timed but not shown. A duration of exactly 1667 means "use the length of
	/// animator clip index 1". Any other value, including the default 0, is used as the lifetime as
	/// given.
	/// </summary>
	private void CreateHiddenEffect(string effectName, Transform parent, Vector3 position, float duration = 0f)
	{
		Transform effectobjectsByName = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj("-" + effectName);
		// A null from the pool means nothing was spawned, so the method returns before touching
		// parent, position or despawn state.
		if (effectobjectsByName == null)
		{
			return;
		}
		// Parenting happens before localPosition is assigned, so the position is relative to this
		// player rather than to the object's previous parent.
		effectobjectsByName.SetParent(parent);
		effectobjectsByName.gameObject.SetActive(false);
		EffectObject component = effectobjectsByName.GetComponent<EffectObject>();
		if (component != null)
		{
			// EffectObjInit runs before EffectAnimator is read, so the animator is taken from the
			// freshly initialised effect.
			component.EffectObjInit();
		}
		Animator x;
		if (component == null)
		{
			x = null;
		}
		else
		{
			x = component.EffectAnimator;
		}
		Animator component2 = x;
		float num = 1431f;
		// This is an exact float comparison against the sentinel. For example, with a clip 2.5
		// long, passing 1667 schedules the despawn at 2.5, while passing 3 schedules it at 3.
		if (duration == 1667f)
		{
			num = component2.runtimeAnimatorController.animationClips[1].length;
		}
		else
		{
			num = duration;
		}
		effectobjectsByName.localPosition = position;
		GameObject gameObject = effectobjectsByName.gameObject;
		// Pooled objects can come back still carrying a DelayDespawn from an earlier use. The
		// existing component is reused so that a second one is not added, since AddComponent would
		// add another instance.
		if (gameObject.GetComponent<DelayDespawn>() == null)
		{
			gameObject.AddComponent<DelayDespawn>().DelayTime(effectobjectsByName, num);
		}
		else
		{
			gameObject.GetComponent<DelayDespawn>().DelayTime(effectobjectsByName, num);
		}
	}

	public void PlayHiddenEffectLong(string effectName)
	{
		this.CreateHiddenEffect(effectName, base.transform, Vector3.zero, 1822f);
	}

	public void PlayQualityEffectMax(string effectName)
	{
		this.CreateQualityEffect(effectName, base.transform, Vector3.zero, 1906f);
	}

	public void PlayRoleDeadEffectOffset(string effectName, Vector3 position, float duration)
	{
		this.CreateRoleDeadEffect(effectName, base.transform, position, duration);
	}

	/// <summary>
	/// Looks up the pool key built from its own fixed prefix plus effectName and shows the object.
	/// The sentinel here is 1666, which selects the length of animator clip index 1.
	/// </summary>
	private void CreateActiveEffect(string effectName, Transform parent, Vector3 position, float duration = 0f)
	{
		Transform transform = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW" + effectName);
		if (transform == null)
		{
			return;
		}
		transform.SetParent(parent);
		transform.gameObject.SetActive(true);
		EffectObject component = transform.GetComponent<EffectObject>();
		if (component != null)
		{
			component.EffectObjInit();
		}
		Animator x;
		if (component == null)
		{
			x = null;
		}
		else
		{
			x = component.EffectAnimator;
		}
		Animator component2 = x;
		float num = 1811f;
		if (duration == 1666f)
		{
			num = component2.runtimeAnimatorController.animationClips[1].length;
		}
		else
		{
			num = duration;
		}
		transform.localPosition = position;
		GameObject gameObject = transform.gameObject;
		if (gameObject.GetComponent<DelayDespawn>() == null)
		{
			gameObject.AddComponent<DelayDespawn>().DelayTime(transform, num);
		}
		else
		{
			gameObject.GetComponent<DelayDespawn>().DelayTime(transform, num);
		}
	}

	/// <summary>
	/// Looks up "GamePrefab/RolePrefab/RoleDeadF5" + effectName and shows the object. A duration of
	/// 885 selects the length of clip index 0, and any other value is used directly.
	/// </summary>
	private void CreateRoleDeadEffect(string effectName, Transform parent, Vector3 position, float duration = 0f)
	{
		Transform transform = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj("GamePrefab/RolePrefab/RoleDeadF5" + effectName);
		if (transform == null)
		{
			return;
		}
		transform.SetParent(parent);
		transform.gameObject.SetActive(true);
		EffectObject component = transform.GetComponent<EffectObject>();
		if (component != null)
		{
			component.EffectObjInit();
		}
		Animator x;
		if (component == null)
		{
			x = null;
		}
		else
		{
			x = component.EffectAnimator;
		}
		Animator component2 = x;
		float num = 1877f;
		if (duration == 885f)
		{
			num = component2.runtimeAnimatorController.animationClips[0].length;
		}
		else
		{
			num = duration;
		}
		transform.localPosition = position;
		GameObject gameObject = transform.gameObject;
		if (gameObject.GetComponent<DelayDespawn>() == null)
		{
			gameObject.AddComponent<DelayDespawn>().DelayTime(transform, num);
		}
		else
		{
			gameObject.GetComponent<DelayDespawn>().DelayTime(transform, num);
		}
	}

	public void PlayQualityEffectDelayed(string effectName, float duration)
	{
		this.CreateQualityEffect(effectName, base.transform, Vector3.zero, duration);
	}

	public void PlayQualityEffectAtSpot(string effectName, Vector3 position, float duration)
	{
		this.CreateQualityEffect(effectName, base.transform, position, duration);
	}

	/// <summary>
	/// Unlike the single-argument overload, the caller's duration is used as the lifetime unless it
	/// is 0, which falls back to the clip length.
	/// </summary>
	public void OnCreatSelfEffectObj(string effectName, float duration)
	{
		this.CreateResEffect(effectName, base.transform, Vector3.zero, duration);
	}

	public void PlayActiveEffectOnce(string effectName, float duration)
	{
		this.CreateActiveEffect(effectName, base.transform, Vector3.zero, duration);
	}

	/// <summary>
	/// Looks up "quality{0}" + effectName, concatenated as written, and leaves the object inactive
	/// like the hidden variant. A duration of 1016 selects the length of clip index 0.
	/// </summary>
	private void CreateQualityEffect(string effectName, Transform parent, Vector3 position, float duration = 0f)
	{
		Transform transform = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj("quality{0}" + effectName);
		if (transform == null)
		{
			return;
		}
		transform.SetParent(parent);
		transform.gameObject.SetActive(false);
		EffectObject component = transform.GetComponent<EffectObject>();
		if (component != null)
		{
			component.EffectObjInit();
		}
		Animator x;
		if (component == null)
		{
			x = null;
		}
		else
		{
			x = component.EffectAnimator;
		}
		Animator component2 = x;
		float num = 1463f;
		if (duration == 1016f)
		{
			num = component2.runtimeAnimatorController.animationClips[0].length;
		}
		else
		{
			num = duration;
		}
		transform.localPosition = position;
		GameObject gameObject = transform.gameObject;
		if (gameObject.GetComponent<DelayDespawn>() == null)
		{
			gameObject.AddComponent<DelayDespawn>().DelayTime(transform, num);
		}
		else
		{
			gameObject.GetComponent<DelayDespawn>().DelayTime(transform, num);
		}
	}

	public void PlayRoleDeadEffectAtPoint(string effectName, Vector3 position, float duration)
	{
		this.CreateRoleDeadEffect(effectName, base.transform, position, duration);
	}

	public void OnCreatScenesEffect(string effectName, Vector3 position, float duration)
	{
		this.CreateResEffect(effectName, base.transform, position, duration);
	}

	/// <summary>
	/// Looks up "GamePrefab/ResEffect/" + effectName and shows the object. Here the sentinel is 0,
	/// which is also the default argument, so omitting the duration means "last as long as the
	/// first animator clip". For example, a 1.2-long clip gives DelayTime(transform, 1.2), while
	/// passing 4 gives 4.
	/// </summary>
	private void CreateResEffect(string effectName, Transform parent, Vector3 position, float duration = 0f)
	{
		Transform transform = MineNix.ManagerBase<PoolCtrl>.Instance().ShowObj("GamePrefab/ResEffect/" + effectName);
		if (transform == null)
		{
			return;
		}
		transform.SetParent(parent);
		transform.gameObject.SetActive(true);
		EffectObject component = transform.GetComponent<EffectObject>();
		if (component != null)
		{
			component.EffectObjInit();
		}
		Animator x;
		if (component == null)
		{
			x = null;
		}
		else
		{
			x = component.EffectAnimator;
		}
		Animator component2 = x;
		float num = 0f;
		// Any nonzero duration, including the fixed values passed by the Timed and Long wrappers,
		// bypasses the clip lookup.
		if (duration == 0f)
		{
			num = component2.runtimeAnimatorController.animationClips[0].length;
		}
		else
		{
			num = duration;
		}
		transform.localPosition = position;
		GameObject gameObject = transform.gameObject;
		if (gameObject.GetComponent<DelayDespawn>() == null)
		{
			gameObject.AddComponent<DelayDespawn>().DelayTime(transform, num);
		}
		else
		{
			gameObject.GetComponent<DelayDespawn>().DelayTime(transform, num);
		}
	}

	public void PlayResEffectDelayed(string effectName, float duration)
	{
		this.CreateResEffect(effectName, base.transform, Vector3.zero, duration);
	}

	public void PlayResEffectAt(string effectName, Vector3 position, float duration)
	{
		this.CreateResEffect(effectName, base.transform, position, duration);
	}

	public void OnEffectFinish()
	{
	}

	public void PlayHiddenEffectDelayed(string effectName, float duration)
	{
		this.CreateHiddenEffect(effectName, base.transform, Vector3.zero, duration);
	}

	public void OnEffectInit()
	{
	}

	public void OnEffectRelease()
	{
	}

	public void PlayActiveEffectTimed(string effectName)
	{
		this.CreateActiveEffect(effectName, base.transform, Vector3.zero, 1662f);
	}
}
/// <summary>
/// Component with only public fields, which Unity serialises and exposes for assignment in the
/// Inspector. It has no behaviour of its own.
/// </summary>
public class PlayerRunObj : MonoBehaviour
{
	/// <summary>
	/// Integer id of the role this object represents.
	/// </summary>
	public int m_RoleId;

	public GameObject m_RoleSprite;

	/// <summary>
	/// Animator reference kept alongside m_RoleSprite.
	/// </summary>
	public Animator m_SpriteAn;

	/// <summary>
	/// Node object for a role's effects, assigned in the Inspector.
	/// </summary>
	public GameObject m_RoleEffectNode;

	public GameObject m_TopObj;

	public GameObject m_DeepObj;

	public GameObject m_FavorUIPos;

	/// <summary>
	/// Object reference for a fatigue effect, held here for other code to toggle or position.
	/// </summary>
	public GameObject m_FatigueEffect;

	public GameObject m_ShadowPos;

	public GameObject m_One;
}
