using UnityEngine;


public class testTime : MonoBehaviour
{
    public GameObject m_PointerObj;

    // Start is called before the first frame update
    void Start()
    {
        
    }



    // Update is called once per frame
    void Update()
    {
        

        // Scaling by deltaTime gives 160 degrees per second, e.g. 2.67 degrees at 60 fps.
        m_PointerObj.transform.Rotate(Vector3.back *160* Time.deltaTime);
        // Logs every frame.
        Debug.Log(m_PointerObj.transform.localEulerAngles);

    }
}
