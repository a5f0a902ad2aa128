/*
 * Flies an airship repeatedly at a set height: AirShipInit stores the height and aligns this
 * object's Y, then StartFly places the ship 20 units to the right and starts it on a 50-unit
 * leftward move.
 */
using System.Collections;
using UnityEngine;

public class SLGAirShipCtrl : MonoBehaviour
{
	private void StartFly()
	{
		Vector3 startPos = new Vector3(20f, this.flyHeight, 0f);
		this.m_AirShipObj.GetComponent<SLGAirShipMove>().OnMoveInit(startPos, 50f);
		// Each flight schedules the next one 50 seconds later, so flights repeat indefinitely, and
		// calling AirShipInit again adds a second chain.
		base.StartCoroutine(this.RestartFly(50f));
	}

	public void AirShipInit(float height)
	{
		this.flyHeight = height;
		Vector3 localPosition = base.transform.localPosition;
		base.transform.localPosition = new Vector3(localPosition.x, this.flyHeight, localPosition.z);
		this.StartFly();
	}

	private IEnumerator RestartFly(float delay)
	{
		yield return new WaitForSeconds(delay);
		this.StartFly();
	}

	public GameObject m_AirShipObj;

	private float flyHeight;
}
