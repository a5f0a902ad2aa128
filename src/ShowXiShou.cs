/*
 * Spawns a buff effect prefab under the given root object when showing starts, and destroys both
 * that effect instance and this component when showing ends.
 */
using UnityEngine;
using MineNix;
using System;
public class ShowXiShou : ShowEffectBase
{
	GameObject effectObj;

    public override void EndShow()
    {
        base.EndShow();
        Debug.Log("移除吸收");
        Destroy(effectObj);
        Destroy(this);
    }

    public override void OnStartShow(GameObject rootObj)
    {
        base.OnStartShow(rootObj);
        // Repeated start calls reuse the existing effect, so only one instance is spawned.
        if (null == effectObj)
        {
            GameObject go = UnityEngine.Object.Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("GamePrefab/ResBuff/XiShou"));
            go.transform.SetParent(rootObj.transform);
            go.transform.localPosition = Vector3.zero;
            effectObj = go;
        }
    }
}
