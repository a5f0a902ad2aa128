/*
 * Sends the typed number as a Test_SetInfluence message when OK is pressed, then hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AcceleraSetInflueNum1 : MonoBehaviour
{
    public InputField m_Field;
	public Button m_OKBtn;
	private void OnEnable()
	{
		((UnityEngine.Events.UnityEvent)m_OKBtn.onClick).AddListener((UnityEngine.Events.UnityAction)OnOkClicked);
	}
	private void OnOkClicked()
	{
		float result = default(float);
		// Text that does not parse as a float sends nothing and leaves the panel open.
		if (float.TryParse(m_Field.text, out result))
		{
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.Test_SetInfluence, result);
			((Component)this).gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Removing the listener here keeps each OnEnable from stacking a duplicate click handler.
	/// </summary>
	private void OnDisable()
	{
		((UnityEngine.Events.UnityEvent)m_OKBtn.onClick).RemoveListener((UnityEngine.Events.UnityAction)OnOkClicked);
	}
}
