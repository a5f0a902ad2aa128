/*
 * Fills one daily sign-in slot from the table record for a day id, setting its icon, click
 * handler, label and visibility states.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyItemObj : MonoBehaviour
{
	public Image m_DailyImage;
	public Text m_DayText;
	public GameObject m_UnSelectObj;
	public GameObject m_SelectObj;
	public GameObject m_IsHaveObj;
	public void DailyItemInit(bool notReceived, int dayId,
	bool isSelected)
	{
		TableRecord record = Singleton<RecordTable3>.Instance.
		GetRecordById(dayId);
		m_DailyImage.sprite = ResourceLoadHelper.LoadResUiSprite(record.
		icon);
		m_DailyImage.GetComponent<DailySigninItemClick>().
		OnDailySigninInit(dayId);
		m_DayText.text = LocalizedTextLookup.GetText(record.quality);
		// The received marker and the icon are toggled oppositely, so an unreceived day shows only
		// its icon.
		m_IsHaveObj.SetActive(!notReceived);
		m_DailyImage.gameObject.SetActive(notReceived);
		// Exactly one of the selected and unselected objects ends up active.
		m_SelectObj.SetActive(isSelected);
		m_UnSelectObj.SetActive(!isSelected);
	}
}
