/*
 * Caches the Animator and sprite of an assigned effect GameObject, exposing both through
 * properties once EffectObjInit has run.
 */
using UnityEngine;

public class EffectObject : MonoBehaviour
{
    public GameObject m_EffectObj   = null;

    Animator    animator    = null;
    Sprite      sprite      = null;

    public Animator EffectAnimator
    {
        get { return animator; }
        set { animator = value; }
    }

    public Sprite EffectSprite
    {
        get { return sprite; }
        set { sprite = value; }
    }

    public void EffectObjInit()
    {
        EffectAnimator = m_EffectObj.GetComponent<Animator>();
        SpriteRenderer spriteRenderer = m_EffectObj.GetComponent<SpriteRenderer>();
        // A missing SpriteRenderer leaves the sprite null; the sprite is read only once, so later
        // renderer changes are not picked up.
        EffectSprite = spriteRenderer != null ? spriteRenderer.sprite : null;
    }
}
