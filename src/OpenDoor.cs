/*
 * Slides the object between two fixed local positions: OnOpenDoor and OnCloseDoor snap it to one
 * end and raise a flag, and Update then steps it toward the other end each frame until it is
 * within 0.1.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour
{
    bool isOpenDoor = false;
    bool isCloseDoor = false;
    Vector3 startPrs;
    Vector3 endPrs;
    const float speed = 5f;
    void Start()
    {
        // From (2, 0.3, 0) to (0.59, 0.62, 0) is about 1.45 units, so at 5 units per second a full
        // slide takes roughly 0.29 seconds.
        startPrs = new Vector3(2f, 0.3f, 0f);
        endPrs = new Vector3(0.59f, 0.62f, 0f);
    }
    void Update()
    {
        if (isOpenDoor)
        {
            OpenDoor_0();
        }
        if (isCloseDoor)
        {
            CloseDoor_0();
        }
    }

    public void OnOpenDoor()
    {
        isOpenDoor = true;
        // Clearing the other flag keeps Update from running both moves in one frame, and the snap
        // below restarts the slide from the start pose even if a close was under way.
        isCloseDoor = false;
        gameObject.transform.localPosition = new Vector3(2f, 0.3f, 0f);
    }

    public void OnCloseDoor()
    {
        isCloseDoor = true;
        isOpenDoor = false;
        gameObject.transform.localPosition = new Vector3(0.59f, 0.62f, 0f);
    }
    
    void OpenDoor_0()
    {
        // The door moves in localPosition straight toward the end position, as the end test uses.
        gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, endPrs, Time.deltaTime * speed);
        // speed / speed / 10 is a fixed 0.1 threshold; MoveTowards never steps past the target.
        if (Vector3.Distance(endPrs, gameObject.transform.localPosition) < speed / speed / 10)
        {
            isOpenDoor = false;
            // Snapping to the exact target closes the small gap left by the 0.1 stopping
            // threshold.
            gameObject.transform.localPosition = endPrs;
        }
    }
    void CloseDoor_0()
    {
        gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, startPrs, Time.deltaTime * speed);
        if (Vector3.Distance(startPrs, gameObject.transform.localPosition) < speed / speed / 10)
        {
            isCloseDoor = false;
            gameObject.transform.localPosition = startPrs;
        }
    }
}
