/*
 * Opens and closes a door through the OpenDoor component on m_Door.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public class SLGOneBuild : MonoBehaviour
{
    public GameObject m_Door;

    public void OpenDoor()
    {
        m_Door.GetComponent<OpenDoor>().OnOpenDoor();
    }

    public void CloseDoor()
    {
        m_Door.GetComponent<OpenDoor>().OnCloseDoor();
    }
}
