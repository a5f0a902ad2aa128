/*
 * Holds the label that TaskCountUI fills with a task count message.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskCountUIObj : MonoBehaviour
{
    public Text m_TaskCountText;
}
