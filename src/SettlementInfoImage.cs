/*
 * Reveals a settlement panel's current distance and best chapter distance one element at a time,
 * each step waiting 0.3 seconds in a coroutine before starting the next, and then calls an end
 * action supplied by the caller. Setup hides every element, caches three data modules and starts
 * the timed chain. OnShowAll skips the chain by showing everything at once. Both paths compare the
 * run's MaxScale with the stored chapter distance, which may save a new record and send a message
 * about it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SettlementInfoImage : MonoBehaviour
{
	public GameObject m_NowTextObj;

	public Text m_NowDistanceNum;

	public GameObject m_MiOne;

	public GameObject m_BeforeTextObj;

	public Text m_BeforeValueText;

	public GameObject m_MiTwo;

	public GameObject m_NewImage;

	private BattleUnit mPlayerModule;

	private ChapterProgressManager mArchiveModule;

	private PlayerController mAchieveModule;

	private bool IsNewRecord;

	private Action mEndAction;

	/// <summary>
	/// Must run before OnShowAll, which relies on the modules and the end action cached here.
	/// </summary>
	public void InfoInit(Action end)
	{
		mArchiveModule = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<ChapterProgressManager>();
		mAchieveModule = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<PlayerController>();
		mPlayerModule = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<BattleUnit>();
		mEndAction = end;
		m_NowTextObj.SetActive(false);
		m_NowDistanceNum.gameObject.SetActive(false);
		m_MiOne.SetActive(false);
		m_BeforeTextObj.SetActive(false);
		m_BeforeValueText.gameObject.SetActive(false);
		m_MiTwo.SetActive(false);
		m_NewImage.SetActive(false);
		// The first element appears after 0.3 s, and the end action follows after about 1.5 s in
		// total, or 1.8 s with a new record.
		StartCoroutine(WaitThenRun(0.3f, MaximumScoreOne));
	}

	private void Animation_Finish()
	{
		mEndAction();
	}

	private void Show_OutHistoryScoreOneAnimation()
	{
		m_MiTwo.SetActive(true);
		m_BeforeValueText.gameObject.SetActive(true);
		// MaxScale is truncated to an int before it is compared.
		CurrChaoLegacyRunwuScore((int)mPlayerModule.MaxScale, out var value, out var isSuper);
		// Kept for Morrain_ShowImage, which runs 0.3 s later.
		IsNewRecord = isSuper;
		m_BeforeValueText.GetComponent<Text>().text = "" + value;
		StartCoroutine(WaitThenRun(0.3f, Morrain_ShowImage));
	}

	private void ShowStageInformationTwoTime()
	{
		m_BeforeTextObj.gameObject.SetActive(true);
		StartCoroutine(WaitThenRun(0.3f, Show_OutHistoryScoreOneAnimation));
	}

	private void Morrain_ShowImage()
	{
		float time = 0f;
		if (IsNewRecord)
		{
			time = 0.3f;
			m_NewImage.SetActive(true);
		}
		// With no new record the delay is zero, so the extra 0.3 s pause is skipped.
		StartCoroutine(WaitThenRun(time, Animation_Finish));
	}

	/// <summary>
	/// Returns the larger of warn and the stored distance, and only a strictly greater warn counts
	/// as a record. For example, stored 120 and warn 150 saves 150, sends Event_Achieve_TopRunNum
	/// and returns 150 with isSuper true, while warn 120 returns 120 with isSuper false.
	/// </summary>
	private void CurrChaoLegacyRunwuScore(int warn, out int getIndex, out bool isSuper)
	{
		int result = 0;
		int uid = mArchiveModule.CurrentChapter;
		int num = mAchieveModule.GetChapterDistance(uid);
		isSuper = warn > num;
		if (isSuper)
		{
			mAchieveModule.SetChapterLevelThird(uid, warn);
			result = warn;
			RunRecord data = new RunRecord
			{
				RunNum = uid,
				Score = result
			};
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Event_Achieve_TopRunNum, data);
		}
		else
		{
			result = num;
		}
		getIndex = result;
	}

	private IEnumerator WaitThenRun(float waittime, Action end)
	{
		yield return new WaitForSeconds(waittime);
		end();
	}

	public void OnShowAll()
	{
		// Stops any pending step so that none of them runs after everything is shown here.
		StopAllCoroutines();
		m_NowTextObj.SetActive(true);
		m_NowDistanceNum.gameObject.SetActive(true);
		m_MiOne.SetActive(true);
		m_NowDistanceNum.GetComponent<Text>().text = "" + mPlayerModule.MaxScale;
		m_BeforeTextObj.gameObject.SetActive(true);
		m_MiTwo.SetActive(true);
		m_BeforeValueText.gameObject.SetActive(true);
		// Repeats the record check, so if MaxScale is already stored for this chapter, isSuper
		// comes back false.
		CurrChaoLegacyRunwuScore((int)mPlayerModule.MaxScale, out var value, out var isSuper);
		IsNewRecord = isSuper;
		m_BeforeValueText.GetComponent<Text>().text = "" + value;
		if (IsNewRecord)
		{
			m_NewImage.SetActive(true);
		}
		mEndAction();
	}

	private void MaximumScoreOne()
	{
		m_NowTextObj.SetActive(true);
		StartCoroutine(WaitThenRun(0.3f, GetNowScoreLevelAnimation));
	}

	private void GetNowScoreLevelAnimation()
	{
		m_NowDistanceNum.gameObject.SetActive(true);
		m_MiOne.SetActive(true);
		m_NowDistanceNum.GetComponent<Text>().text = "" + mPlayerModule.MaxScale;
		StartCoroutine(WaitThenRun(0.3f, ShowStageInformationTwoTime));
	}
}
