/*
 * Holds a queued texture and assigns it to this object's renderer material during Update.
 */
using UnityEngine;
using Sirenix.OdinInspector;

public class ChangeSpineTexture : MonoBehaviour
{
    // 运行时可更改的主体材质
    private Texture texture;

    public void SetSpineTexture(Texture texture1)
    {
        texture = texture1;
    }

    // Update is called once per frame
    void Update()
    {
        if(texture!=null)
        {
            if(GetComponent<Renderer>().material.mainTexture!=texture)
            {
                GetComponent<Renderer>().material.mainTexture = texture;
            }
            else
            {
                // Reached the frame after assignment; clearing stops further per-frame checks.
                texture = null;
            }
        }
    }
}
