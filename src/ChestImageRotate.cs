/*
 * Spins the attached object one degree about its z axis every frame while enabled; disabling stops
 * the spin.
 */
using UnityEngine;

public class ChestImageRotate : MonoBehaviour
{
    GameObject mGameObj;
    bool mbRotate;

    void Update()
    {
        if ( mbRotate )
        {
            mGameObj.transform.Rotate( new Vector3( 0.0f , 0.0f , -1.0f ) );
        }
    }
    private void OnEnable()
    {
        mGameObj = this.gameObject;
        mbRotate = true;
    }
    private void OnDisable()
    {
        mbRotate = false;
    }
}
