/*
 * Loops a character's Animator through three-second poses: enabling resets it to the neutral front
 * pose, then it alternates between a randomly chosen face and turning its back. Each step starts a
 * coroutine that schedules the next, so the cycle keeps itself going.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class RenZheAnimation : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds between consecutive pose changes.
    /// </summary>
    private float _mAnimationTime = 3.0f;
    [FormerlySerializedAs("m_AnTor")]
    public Animator CharacterAnimator;

    public void OnEnable()
    {
        ResetFace();
    }

    public void OnDisable()
    {
        
    }

    private void ResetFace()
    {
        CharacterAnimator.SetBool("isBack", false);
        CharacterAnimator.SetInteger("changeNum", 0);
        StartCoroutine(WaitAndInvoke(_mAnimationTime, ShowRandomFace));
    }

    private void ShowRandomFace()
    {
        CharacterAnimator.SetBool("isBack", false);
        CharacterAnimator.SetInteger("changeNum", PickFaceNumber());
        StartCoroutine(WaitAndInvoke(_mAnimationTime, TurnBack));
    }

    private void TurnBack()
    {
        CharacterAnimator.SetInteger("changeNum", 0);
        // changeNum 0 together with isBack true gives the back-facing pose.
        CharacterAnimator.SetBool("isBack", true);
        StartCoroutine(WaitAndInvoke(_mAnimationTime, ShowRandomFace));
    }

    private int PickFaceNumber()
    {
        // Candidate face numbers 2, 7 and 6, each given the same Value of 1.0.
        List<IdValuePair> numList = new List<IdValuePair>
        {
            new IdValuePair{Id = 2,Value = 1.0f},
            new IdValuePair{Id = 7,Value = 1.0f},
            new IdValuePair{Id = 6,Value = 1.0f}
        };

        return ChanceRoller.GPEEGNGAKFP(numList);
    }
    
    /// <summary>
    /// Waits the given seconds, then invokes the action, which in turn starts the next wait.
    /// </summary>
    IEnumerator WaitAndInvoke(float _waitTime, System.Action _targetAct)
    {
        yield return new WaitForSeconds(_waitTime);
        _targetAct();
    }
}
