/*
 * Holds an item image and text, and hides its own GameObject when its button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class TurntableGetPanel : MonoBehaviour
{
	public Image m_ItemImage;
	public Text m_ItemText;
	public Button m_OneGetBtn;
	/// <summary>
	/// Pairing with OnDisable keeps one listener per showing.
	/// </summary>
	void OnEnable()
	{
        m_OneGetBtn.onClick.AddListener(OnOneGetClick);
	}
    void OnDisable()
	{
        m_OneGetBtn.onClick.RemoveListener(OnOneGetClick);
	}
    void OnOneGetClick()
	{
		// Deactivating triggers OnDisable, removing this listener.
		gameObject.SetActive(false);
	}
}
