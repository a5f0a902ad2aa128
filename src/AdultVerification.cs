/*
 * Tracks daily play time for players under 18, identified from a birth date taken out of an ID
 * card number. StartAddTime sets up the counters and, on the first session of a day, starts a web
 * request that can raise the daily limit. Update then adds 60 seconds per real minute, saves the
 * total, and checks the daily limit and the night curfew.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;

public class AdultVerification : MonoBehaviour {
	float configureId;
	float configureLevel;
	private const float MaxTime = 5400f;
	private const float MaxTimeHoliday = 3*60*60;
	bool canWork;
	float scene;
	int service;

	public static string todayTotalKey = "todayTotal";
	public static string timeOnlineKey = "timeOnline";

	/// <summary>
	/// Subtracts one year when this year's birthday has not come yet, so "2008-03-15" on 2026-03-14
	/// gives 17.
	/// </summary>
	public static int CalculateAge(string birthday) {
        DateTime birth = DateTime.Parse(birthday);
        DateTime now = DateTime.Now;

        int age = now.Year - birth.Year;
        if (now.Month < birth.Month || (now.Month == birth.Month && now.Day < birth.Day))
        {
            age--;
        }

        return age;
    }

	public static bool IsTodayOver(string key) {
        DateTime birth = DateTime.Parse(PlayerPrefs.GetString(key, "1970-01-01"));
        DateTime timeBirth= birth.Date;
        return timeBirth.Equals(DateTime.Now.Date);
    }

	/// <summary>
	/// For 18 characters, "20080315" becomes "200803-15" and then "2008-03-15". Any other length
	/// keeps the 1900 default.
	/// </summary>
	public static string GetBrithdayFromIdCard(string idCard) {
		string birthday = "1900-01-01";
		if (idCard.Length == 15) {
			birthday = idCard.Substring(6, 6).Insert(4, "-").Insert(2, "-");
		} else if (idCard.Length == 18) {
			birthday = idCard.Substring(6, 8).Insert(6, "-").Insert(4, "-");
		}
		return birthday;
	}

	public void StartAddTime(string idCard) {
string name = GetBrithdayFromIdCard(idCard);
service = CalculateAge(name);
// A 1900 default birth date also returns here, so such players get no limit.
if (service >= 18) { return; }
		
        configureLevel = MaxTime;
        // Starting at 60 makes the first Update record a minute at once.
        scene = 60f;

        // IsTodayOver returns true when the stored date is today, so this branch starts a new
        // day's count.
        if (IsTodayOver("timeOnline") == false)
        {
            PlayerPrefs.SetString("timeOnline", DateTime.Now.ToString("yyyy-MM-dd"));
            PlayerPrefs.SetInt("todayTotal", 0);
            
            configureId = 0;
			StartCoroutine(RequestHoliday());
        }
        else
        {
            configureId = PlayerPrefs.GetInt("todayTotal", (int)configureId);
        }
        
        canWork = true;
    }

	private IEnumerator RequestHoliday() {
		string date = System.DateTime.Now.ToString("yyyyMMdd");
UnityWebRequest requestRet =  UnityWebRequest.Get("http://www.easybots.cn/api/holiday.php?d="+date);
        yield return requestRet.SendWebRequest();
        
        configureLevel = MaxTime;
        
        if (requestRet.error != null)
        {
            Debug.LogError("PreventAddictedController.RequestHoliday error = "+requestRet.error);
        }
        else
		{
            DateTime time = DateTime.Parse(date.Insert(6, "-").Insert(4, "-"));
            
            // A response without a quoted "0" sets the three-hour limit.
            if (requestRet.downloadHandler.text.IndexOf("\"0\"") == -1)
            {
				configureLevel = MaxTimeHoliday;
			}
		}
	}

	void CheckTimeLimit() {
// The check is strict, so with 5400 the tip shows at the 91st minute (5460).
if (configureLevel < configureId) { Debug.Log("达到时长上限");
string tip = LocalizedTextLookup.GetText(15509);
ManagerLocator.ActiveUiManager.ShowTip(tip, new System.Action(ManagerLocator.ActiveGameManager.QuiteGame)); }
	}

	void CheckCurfew() {
// Covers the hours 22 and 23 and the hours 0 to 7.
if (DateTime.Now.Hour >= 22 || DateTime.Now.Hour < 8) { Debug.Log("22时至次日8时");
string tip = LocalizedTextLookup.GetText(15510);
ManagerLocator.ActiveUiManager.ShowTip(tip, new System.Action(ManagerLocator.ActiveGameManager.QuiteGame)); }
	}

	void Update () {
		if(canWork) {
			scene += Time.unscaledDeltaTime;
			// Uses unscaled time so that pausing or slowing the game does not stop the count.
			if (scene < 60f) return;
			print("沉迷检测");
			scene = 0f;
			configureId += 60f;
			
			PlayerPrefs.SetInt(todayTotalKey, (int)configureId);
			
			CheckTimeLimit();
			CheckCurfew();
		}
	}
}
