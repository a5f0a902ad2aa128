/*
 * Makes a fading ghost copy of a sprite. A caller passes a source SpriteRenderer to any of the
 * public copy methods, which set this object's sprite, sorting layer and position to match the
 * source. Update then calls FadeOut every frame, which lowers alpha until it drops to 0.1 or below
 * and the object destroys itself. Because the fade runs per frame and not per second, a higher
 * frame rate makes the afterimage vanish faster.
 */
using UnityEngine;
public class AfterimageObj : MonoBehaviour
{
    /// <summary>
    /// Starting opacity, used before the first fade step.
    /// </summary>
    private float alpha = 0.8f;
    /// <summary>
    /// Multiplier applied to alpha each frame. From 0.8, alpha reaches about 0.097 on the 14th
    /// frame, which passes the 0.1 cutoff.
    /// </summary>
    private float fadeRate = 0.86f;
    /// <summary>
    /// Each public method here has the same body, so calling any one of them has the same effect.
    /// </summary>
    public void ApplyRendererAppearance(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    public void CopySpriteAndLayer(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    public void ObjInit(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    private void FadeOut()
    {
        alpha *= fadeRate;
        // Color is rebuilt as pure white with the new alpha, so any tint on this renderer is
        // overwritten each frame.
        GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
        // Destruction happens at 0.1 rather than zero because repeated multiplying only shrinks
        // alpha and never reaches zero.
        if (alpha <= 0.1f)
        {
            Destroy(gameObject);
        }
    }
    public void MatchRendererPosition(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    void Update()
    {
        FadeOut();
    }
    public void CloneSpriteSettings(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    public void AssignRendererSprite(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    public void SyncRendererVisuals(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
    public void InheritRendererLook(SpriteRenderer source)
    {
        GetComponent<SpriteRenderer>().sprite = source.sprite;
        GetComponent<SpriteRenderer>().sortingLayerName = source.sortingLayerName;
        transform.position = source.transform.position;
    }
}
