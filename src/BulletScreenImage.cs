/*
 * Shows a panel where the player types a short message and sends it, limited by a daily remaining
 * count. OnBulletScreenInit must run first: it fetches the record service, stores the callback,
 * shows the panel and fills the remaining-count label. A send re-checks the count, rejects blocked
 * words, posts the text with the current chapter and max scale, runs the callback and hides the
 * panel. Close clears the input and hides it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class BulletScreenImage : MonoBehaviour
{
	public Button m_SendBtn;

	public InputField m_Input;

	public Button m_CloseBtn;

	public Text m_SendRemainNumText;

	private PlayerRecordService recordService;

	private Action onSent;

	private int dailyLimit;

	/// <summary>
	/// Adding listeners here and removing them in OnDisable keeps repeated show/hide cycles from
	/// stacking duplicate handlers.
	/// </summary>
	private void OnEnable()
	{
		m_SendBtn.onClick.AddListener(OnSendClick);
		m_CloseBtn.onClick.AddListener(OnCloseClick);
	}

	private void OnDisable()
	{
		m_SendBtn.onClick.RemoveListener(OnSendClick);
		m_CloseBtn.onClick.RemoveListener(OnCloseClick);
	}

	public void OnBulletScreenInit(Action callback)
	{
		recordService = ManagerLocator.DataStore.GetModule<PlayerRecordService>();
		onSent = callback;
		base.gameObject.SetActive(value: true);
		int remainNum = recordService.GetDailyBullerNum();
		// The limit is fixed and only used for display, so 3 remaining shows "3/10".
		dailyLimit = 10;
		UpdateRemainText(remainNum);
	}

	private void UpdateRemainText(int remainNum)
	{
		string text = string.Empty;
		// Zero is wrapped in a rich-text colour tag so an exhausted allowance stands out.
		if (remainNum == 0)
		{
			text = "<color=#B85959>0</color>";
		}
		else
		{
			text = remainNum + string.Empty;
		}
		string format = LocalizedTextLookup.GetText(13011);
		m_SendRemainNumText.text = string.Format(format, text + "/" + dailyLimit);
	}

	private void OnSendClick()
	{
		// The count is read again at click time, not taken from the label.
		if (recordService.GetDailyBullerNum() > 0)
		{
			string content = m_Input.text;
			// Blocked text clears the input but leaves the panel open for another try.
			if (Singleton<ContentFilter>.Instance.ContainsBlockedWord(content))
			{
				UIManager.Instance().ShowTip(LocalizedTextLookup.GetText(13010));
				m_Input.text = string.Empty;
				return;
			}
			int maxScale = (int)DataManager.Instance().GetModule<BattleUnit>().MaxScale;
			int chapter = DataManager.Instance().GetModule<ChapterProgressManager>().CurrentChapter;
			GameManager.Instance().GetComponent<HttpTools>().SendBulletScreen(chapter, maxScale, content);
			onSent();
			base.gameObject.SetActive(value: false);
		}
		else
		{
			UIManager.Instance().ShowTip(LocalizedTextLookup.GetText(13012));
		}
	}

	private void OnCloseClick()
	{
		m_Input.text = string.Empty;
		base.gameObject.SetActive(value: false);
	}
}
