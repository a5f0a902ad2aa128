/*
 * Shows a store's brand sign for a level: it picks a background sprite from the store's name list
 * by tier, fires an animator trigger named after the level, turns on a count of marker objects,
 * then shifts all renderers' sorting order. OnBrandInit runs these two steps in that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class SLGBrandCtrl : MonoBehaviour
{
	public GameObject[] m_ObjArray;

	public GameObject m_Sprite;

	public Animator m_Spine;

	private int m_Level;

	private void SetBrand(int storeId, int level) {
		m_Level = level;
		// All markers are cleared first, so a lower level leaves no stale markers lit.
		GameObject[] array = m_ObjArray;
		for (int i = 0; i < array.Length; i++) {
			array[i].SetActive(value: false);
		}
		List<string> backNames = Singleton<GameConfigTable2>.Instance.FindStoreById(storeId).KOAMBLNDDBN;
		if (level != 0) {
			string @string = level.ToString();
			m_Spine.SetTrigger(@string);
		}
		// With the level made zero-based, it splits into a tier and a marker count, e.g. 5 gives
		// tier 1 with one marker, and 10 is forced to tier 2 with three markers; 0 gives tier 0
		// and no markers.
		level--;
		int num = level / 3;
		int num2 = level % 3;
		if (level == 9) {
			num = 2;
			num2 = 3;
		}
		Sprite sprite = ResourceLoadHelper.LoadBackSpriteByName(backNames[num]);
		m_Sprite.GetComponent<SpriteRenderer>().sprite = sprite;
		for (int j = 0; j < num2; j++) {
			m_ObjArray[j].SetActive(value: true);
		}
	}

	private void AddSortingOrder(int sortingOffset) {
		SpriteRenderer component = m_Sprite.GetComponent<SpriteRenderer>();
		component.sortingOrder += sortingOffset;
		foreach (GameObject gameObject in m_ObjArray) {
			SpriteRenderer component2 = gameObject.GetComponent<SpriteRenderer>();
			component2.sortingOrder += sortingOffset;
		}
	}

	public void OnBrandInit(int storeId, int level, int sortingOffset) {
		SetBrand(storeId, level);
		AddSortingOrder(sortingOffset);
	}
}
