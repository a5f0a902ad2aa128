/*
 * Spawns an afterimage object every _time seconds from the shown object's SpriteRenderer until
 * EndShow stops the loop and removes this component.
 */
using System.Collections;
using UnityEngine;

public class Afterimage : ShowEffectBase
{
	//显示间隔时间
	private float _time = 0.1f;

	private GameObject _AfterimageSprite;

	public override void OnStartShow(GameObject showObj)
	{
		base.OnStartShow(showObj);

		_AfterimageSprite = showObj;
		// Clears any earlier loop so repeated starts never run two spawn loops.
		StopAllCoroutines();
		StartCoroutine(ShowAfterimageLoop(_time));
	}

	public override void EndShow()
	{
		base.EndShow();
		StopAllCoroutines();
		Destroy(GetComponent<Afterimage>());
	}

	IEnumerator ShowAfterimageLoop(float time)
	{
		while (true)
		{
			// The first copy appears one interval after starting, not at once.
			yield return new WaitForSeconds(time);

			CreateAfterimage();
		}
	}

	private void CreateAfterimage()
	{
		Instantiate(ResourceLoadHelper.LoadEffectObject("AfterimageSprite")).GetComponent<AfterimageObj>().ObjInit(_AfterimageSprite.GetComponent<SpriteRenderer>());
	}
}
