/*
 * Serves as the base for show effects: a MonoBehaviour holding a skill id, a category and a skill
 * action, plus virtual hooks that all have empty bodies here. Subclasses override only the hooks
 * they need. For example, ObjFlicker overrides OnStartShow to begin flickering and EndShow to
 * stop, and calls the base versions first, which do nothing.
 */
using UnityEngine;

public class ShowEffectBase : MonoBehaviour
{
    /// <summary>
    /// Skill data kept on the effect; no method in this class reads these three fields.
    /// </summary>
    public int m_SkillId;
    public EventCategory m_SkillFreedType;
    public SkillEffectAction m_SkillDetail;

    
    /// <summary>
    /// Finishes an effect. It is empty here, so cleanup is up to the override; ObjFlicker's version
    /// restores visibility and destroys itself.
    /// </summary>
    public virtual void EndShow()
    {

    }
    public virtual void OnShowing()
    {

    }
    public virtual void StopEmptyTwoEffect()
    {

    }
    public virtual void StopHexColorEffect()
    {

    }
    /// <summary>
    /// Like every hook in this class, this body is empty, so calling it on an effect that does not
    /// override it has no effect.
    /// </summary>
    public virtual void ShowAtSkillOffsetX(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetQ(GameObject target)
    {

    }
    public virtual void AttachBackSprite(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetC(GameObject target)
    {

    }
    public virtual void CloseShieldResName()
    {

    }
    public virtual void AttachWhitespaceEffect(GameObject target)
    {

    }
    public virtual void CloseShieldTag()
    {

    }
    public virtual void CloseShieldOnLog()
    {

    }
    public virtual void CloseShieldLiveComment()
    {

    }
    public virtual void ShowAtSkillOffsetG(GameObject target)
    {

    }
    public virtual void AttachEmptyThreeEffect(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetI(GameObject target)
    {

    }
    public virtual void CloseShieldSatgeIcon()
    {

    }
    public virtual void AttachLoveTimeBoost(GameObject target)
    {

    }

    /// <summary>
    /// Starts an effect on a target. It is empty here, so an override may call it first without
    /// side effects, as ObjFlicker does before storing its target.
    /// </summary>
    public virtual void OnStartShow(GameObject target)
    {

    }  //不同特效内部自定义设置   
    public virtual void AttachMaxEffect(GameObject target)
    {

    }
    public virtual void StopQEffect()
    {

    }
    public virtual void CloseShieldLimitSpeed()
    {

    }
    public virtual void ShowAtSkillOffsetE(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetS(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetT(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetA(GameObject target)
    {

    }
    public virtual void ShowAtSkillOffsetU(GameObject target)
    {

    }
    public virtual void CloseShieldDimension()
    {

    }
    public virtual void ShowAtSkillOffsetL(GameObject target)
    {

    }
    public virtual void AttachColorEndTag(GameObject target)
    {

    }
    public virtual void AttachNameEffect(GameObject target)
    {

    }
    public virtual void AttachNameTwoEffect(GameObject target)
    {

    }
    public virtual void CloseShieldServerPanel()
    {

    }
    public virtual void StopSatgeIcon()
    {

    }
    public virtual void ShowAtSkillOffsetD(GameObject target)
    {

    }
}
