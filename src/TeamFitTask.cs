/*
 * Completes a team-fit stage when a received TaskData carries the configured integers.
 * Initialization parses the stage's extra-type string into the expected list, and each incoming
 * message is checked against it and against IsAccessAllowed before a StageResult is reported.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sirenix.OdinInspector;
using LitJson;
using Sirenix.Utilities;

[KeyName("teamFit")]
public class TeamFitTask : StagePanelBase
{
    TaskData expectedData;

	public override void InitializeFromKey(int keyId , Action<StageResult> onComplete)
	{
		// Key is set before base initialization so the base sees it.
		Key = GameEventId.Event_Task_TeamFit;
		base.InitializeFromKey(keyId , onComplete);
		ParseExpectedValues(State.ExtraType);
	}

	/// <summary>
	/// Each received value removes at most one equal expected entry, so duplicates count. Expected
	/// [3,3,5] with received [5,3,9,3] matches 3 and passes; received [3,5] fails.
	/// </summary>
	private bool MatchesExpected(List<int> values)
	{
		int matchedCount = 0;
		List<int> received = values;
		List<int> remaining = new List<int>();
		remaining.AddRange(expectedData.ExpectedValues);
		int expectedCount = expectedData.ExpectedValues.Count;
		foreach (int item in received)
		{
			for (int i = 0; i < remaining.Count; i++)
			{
				if (remaining[i] == item)
				{
					remaining.RemoveAt(i);
					matchedCount++;
					break;
				}
			}
		}
		if (matchedCount == expectedCount)
		{
			return true;
		}
		return false;
	}

	protected override void OnMessageReceived(object message)
	{
		TaskData vari = (TaskData)message;
		var carft_index = vari.Id;
		if (MatchesExpected(vari.ExpectedValues) && IsAccessAllowed(carft_index))
		{
			StageResult info = new StageResult();
			info.Stars = StageId;
			info.Score = 1;
			info.Bonus = 1;
			OnComplete(info);
		}
	}

	/// <summary>
	/// Splits on underscores; int.Parse throws on a non-numeric piece.
	/// </summary>
	private void ParseExpectedValues(string parameters)
	{
		string[] msgs = StringFieldParser.SplitByUnderscore(parameters);
		expectedData = new TaskData();
		expectedData.ExpectedValues = new List<int>();
		foreach (var msg in msgs)
		{
			expectedData.ExpectedValues.Add(int.Parse(msg));
		}
	}
}
public class TaskData : ComponentBase
{
    public List<int> ExpectedValues;
}
