/*
 * When the OK button is clicked, parses the input field's text as an integer and sends it as the
 * Test_SetDetectedFrames message; text that is not an integer shows a tip instead.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class SetDetectedFramesNum : MonoBehaviour
{
	public InputField m_InputField;
	public Button m_OKBtn;
	private void OnDisable()
	{ 
		m_OKBtn.onClick.RemoveListener(SaveNumber);
	}

	/// <summary>
	/// Paired with the removal in OnDisable, so the click is handled only while this component is
	/// enabled.
	/// </summary>
	private void OnEnable()
	{
		m_OKBtn.onClick.AddListener(SaveNumber);
	}

	private void SaveNumber()
	{
		int intValue;
		bool parseResult = int.TryParse(m_InputField.text, out intValue);
		if (parseResult) {
			MessageManager.Instance().SendMessage(GameEventId.Test_SetDetectedFrames, intValue);
		} else {
			UIManager.Instance().ShowTip("设置失败");
		}
	}
}
