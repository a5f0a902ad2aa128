/*
 * Pulls nearby gold objects toward this object while an absorb skill is active. The skill message
 * handler is registered on enable and removed on disable. Each message sets the range and adjusts
 * a counter, and each physics step tells gold within range to move here.
 */
using System.Collections.Generic;
using UnityEngine;
using MineNix;
public class AbsorbGoldObj : MonoBehaviour
{
	public ScenesCtrl m_ScenesCtrl;

	private	bool isAbsorbing;

 	private float absorbRange;

 	private int activeCount;

	private void FixedUpdate()
	{
		if (isAbsorbing)
		{
			AbsorbNearbyGold();
		}
	}

	private void OnDisable()
	{
		ManagerBase<MessageManager>.Instance().Remove(GameEventId.Skill_AbsorGold, OnAbsorbGold);
	}

	private void OnAbsorbGold(object payload)
	{
		MessagePayload obj = (MessagePayload)payload;
		isAbsorbing = obj.IsActive;
		absorbRange = obj.Amount;
		if (obj.IsActive)
		{
			activeCount += 1;
		}
		else
		{
			activeCount--;
		}
		// Absorbing continues while the counter is nonzero; two active messages then one inactive
		// leave 1, so it stays on.
		isAbsorbing = ((activeCount != 0) ? true : false);
	}

	private void AbsorbNearbyGold()
	{
		List<GameObject> goldObjects = m_ScenesCtrl.GetAllGoldObj();
		for (int i = 0; i < goldObjects.Count; i++)
		{
			// The range is the last message's Amount, and the distance must be strictly below it.
			if (Vector3.Distance(goldObjects[i].transform.position, base.transform.position) < absorbRange)
			{
				goldObjects[i].GetComponent<ScenesGoldItem>().OnStartMove(base.gameObject);
			}
		}
	}

	private void OnEnable()
	{
		ManagerBase<MessageManager>.Instance().Register(GameEventId.Skill_AbsorGold, OnAbsorbGold);
	}
}
