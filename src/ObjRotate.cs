/*
 * Spins a GameObject every frame about one local axis. Start picks the axis from m_Direction and
 * sets m_Target to this component's own object. Update then rotates m_Target by axis times
 * m_Opposite times m_RotateSpeed. Each public setter only replaces m_Target, so a setter called
 * before Start is overwritten by it.
 */
using UnityEngine;

public class ObjRotate : MonoBehaviour
{
    public ObjRotate()
    {
    }


    /// <summary>
    /// A value of -1 reverses the spin.
    /// </summary>
    public int m_Opposite = 1;

    /// <summary>
    /// Degrees per frame, not per second, since Update does not scale by frame time.
    /// </summary>
    public float m_RotateSpeed;

    private UnityEngine.GameObject m_Target;

    public RotationDirection m_Direction;

    private UnityEngine.Vector3 m_Axis;

    /// <summary>
    /// Like every setter below, this changes the object rotated from the next Update on, and the
    /// axis stays as Start chose it.
    /// </summary>
    public void SetTargetObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    private void Update()
    {
        // Example: with XRotate, speed 2 and m_Opposite 1, this calls Rotate((-2,0,0)), which
        // turns two degrees per frame about local X in the negative sense.
        m_Target.transform.Rotate(m_Axis * (float)m_Opposite * m_RotateSpeed);
    }

    public void SetTargetFromSource(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void AssignTargetObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void ReplaceTargetObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetRotatingObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    private void Start()
    {
        m_Target = base.gameObject;
        switch (m_Direction)
        {
            case RotationDirection.XRotate:
                // X and Z use negative unit vectors, so a positive speed turns them opposite to
                // Y's sense.
                m_Axis = UnityEngine.Vector3.left;
                break;
            case RotationDirection.YRotate:
                m_Axis = UnityEngine.Vector3.up;
                break;
            case RotationDirection.ZRotate:
                m_Axis = UnityEngine.Vector3.back;
                break;
            // Any other value leaves m_Axis at zero, so nothing rotates.
            default:
                break;
        }
    }

    public void AssignRotatingObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetSpinTarget(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void ChangeTargetObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void UpdateTargetObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetTargetInstance(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void ReplaceRotatingObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetTargetGameObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    /// <summary>
    /// Assigns m_Target and returns nothing.
    /// </summary>
    public void GetGameObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void AssignTargetGameObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetRotationTarget(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void BindTargetObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetObjectToRotate(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void ChangeRotationTarget(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    public void SetRotationObject(UnityEngine.GameObject target)
    {
        m_Target = target;
    }

    /// <summary>
    /// Read once, in Start, so later changes have no effect.
    /// </summary>
    public enum RotationDirection
    {
        XRotate,
        YRotate,
        ZRotate
    }
}
