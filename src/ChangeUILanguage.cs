/*
 * Each time the object is enabled, every child Text whose object name parses as an integer gets
 * the text looked up by that id.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeUILanguage : MonoBehaviour
{
	private void OnEnable()
	{
		Text[] texts = base.transform.GetComponentsInChildren<Text>(true);
		for (int i = 0; i < texts.Length; i++)
		{
			int id;
			// Non-numeric names are left untouched.
			bool flag = int.TryParse(texts[i].gameObject.name, out id);
			if (flag)
			{
				texts[i].text = LocalizedTextLookup.CLOHNOAGKEC(id);
			}
		}
	}
}
