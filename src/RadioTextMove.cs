/*
 * Scrolls appended radio text leftward each frame, then stops and calls the RadioUI once the text
 * has fully left by its measured width plus 500 units. Disabling resets the position and clears
 * the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class RadioTextMove : MonoBehaviour
{
    Vector3 m_MoveOffset;
    private Vector3 m_MoveDirection = new Vector3(-1, 0, 0);
    private float m_MoveSpeed = 1f;
    bool m_IsMoving = false;

    public Text m_ShowRadioText;

    public RadioUI m_RadioUIObj;

    private RectTransform m_RectTransform;

    private void OnEnable()
    {
        m_RectTransform = transform.GetComponent<RectTransform>();
    }

    private void OnDisable()
    {
        // Uses the RectTransform cached in OnEnable.
        m_RectTransform.anchoredPosition = Vector2.zero;
        m_ShowRadioText.text = "";
    }

    public void AddStringInfo(string info)
    {
        m_ShowRadioText.text += info;
        // Appending restarts scrolling from the current position.
        m_IsMoving = true;
    }

    private void Update()
    {
        if (m_IsMoving)
        {
            m_MoveOffset = m_MoveDirection * Time.deltaTime * m_MoveSpeed;
            this.transform.Translate(m_MoveOffset);
            CheckMoveEnd();
        }
    }

    private void CheckMoveEnd()
    {
        float textWidth = TextWidthMeasurer.MeasureStringWidthG(m_ShowRadioText, m_ShowRadioText.text);
        // For example, text 300 wide stops once x falls below -800.
        if (m_RectTransform.anchoredPosition.x < -(textWidth + 500))
        {
            m_IsMoving = false;
            m_RadioUIObj.MoveEnd();
        }
    }
}
