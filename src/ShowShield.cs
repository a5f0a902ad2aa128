/*
 * Shows a shield on a target: the first start puts one prefab instance under the target, then a
 * coroutine fires its exit animation 0.8 seconds before the end of m_SkillDetail.JGHKJMEIJLF.
 * EndShow cancels that timer and destroys both the shield and this component.
 */
using MineNix;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowShield : ShowEffectBase
{
    GameObject inst;

    public override void OnStartShow(GameObject target)
    {
        base.OnStartShow(target);
        if (inst == null)
        {
            GameObject item = GameObject.Instantiate(ResManager.Instance().LoadRes<GameObject>("GamePrefab/ResBuff/wudidun"));
            item.transform.SetParent(target.transform);
            item.transform.localPosition = Vector3.zero;
            inst = item;
        }
        // Cancels any pending exit trigger, so a restart uses only the new timing.
        StopAllCoroutines();
        // For example, JGHKJMEIJLF = 3 gives a 2.2 second wait.
        float time = m_SkillDetail.JGHKJMEIJLF - 0.8f;
        StartCoroutine(ShieldAnimationRoutine(time));
    }

    IEnumerator ShieldAnimationRoutine(float _time)
    {
        yield return new WaitForSeconds(_time);
        // Requires the prefab's first child to carry an Animator.
        inst.transform.GetChild(0).GetComponent<Animator>().SetTrigger("isOut");
    }

    public override void EndShow()
    {
        base.EndShow();
        // Stops the pending trigger before the shield is destroyed.
        StopAllCoroutines();
        Debug.Log("移除盾");

        GameObject.Destroy(inst);
        GameObject.Destroy(this);
    }
}
