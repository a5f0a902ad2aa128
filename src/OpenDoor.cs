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
        isCloseDoor = false;
        // Each call snaps to the start position first, so the slide always covers the full
        // distance.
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
        // Translate moves in the door's own local axes, while the end test uses localPosition.
        gameObject.transform.Translate(Vector3.left * Time.deltaTime * speed);
        // speed / speed / 10 is a fixed 0.1 threshold; a step of Time.deltaTime * 5 longer than
        // about 0.2 can jump past it.
        if (Vector3.Distance(endPrs, gameObject.transform.localPosition) < speed / speed / 10)
        {
            isOpenDoor = false;
            gameObject.transform.localPosition = endPrs;
        }
    }
    void CloseDoor_0()
    {
        gameObject.transform.Translate(Vector3.right * Time.deltaTime * speed);
        if (Vector3.Distance(startPrs, gameObject.transform.localPosition) < speed / speed / 10)
        {
            isCloseDoor = false;
            gameObject.transform.localPosition = startPrs;
        }
    }
}
