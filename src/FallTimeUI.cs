/*
 * Shows a three-second countdown after OnContinue is called, then hides itself and starts the
 * game. OnContinue arms the counter, and Update lowers it once per real-time second until
 * StartGame runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class FallTimeUI : MonoBehaviour
{
	public Text m_FallTimeText;

	public GameObject m_FallTimePanel;

	private bool m_IsCounting;

	private int m_Countdown = 3;

	private float m_LastTickTime;

	private void Update()
	{
		// Real time keeps the countdown moving even while Time.timeScale is zero.
		if (m_IsCounting && Time.realtimeSinceStartup - m_LastTickTime > 1f)
		{
			m_Countdown--;
			ShowCountdown(m_Countdown);
			// Starting from 3, the text shows 2, then 1, then 0, and the game starts on the third
			// tick.
			if (m_Countdown <= 0)
			{
				m_IsCounting = false;
				StartGame();
			}
			m_LastTickTime = Time.realtimeSinceStartup;
		}
	}

	private void StartGame()
	{
		m_IsCounting = false;
		base.gameObject.SetActive(value: false);
		MineNix.ManagerBase<TimeMgr>.Instance().OnGameStart();
		ManagerLocator.DataStore.GetModule<BattleUnit>().State = RunState.run;
	}

	public void OnContinue()
	{
		m_FallTimePanel.SetActive(value: true);
		m_Countdown = 3;
		m_FallTimeText.text = m_Countdown + LocalizedTextLookup.CLOHNOAGKEC(15406) + "        ";
		m_IsCounting = true;
		// Sets the starting point for the first one-second tick in Update.
		m_LastTickTime = Time.realtimeSinceStartup;
	}

	private void ShowCountdown(int count)
	{
		m_FallTimeText.text = count + LocalizedTextLookup.CLOHNOAGKEC(15406) + "        ";
		MineNix.ManagerBase<MineNix.VoiceManager>.Instance().ShowShort(1022);
	}
}
