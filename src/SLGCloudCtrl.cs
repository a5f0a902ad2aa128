/*
 * Spawns a random cloud prefab under this object at a random height, hands it to SLGCloudMove,
 * then chains another spawn every 40 seconds; OnCloudInit must run first to set the height range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 城外云的控制器
/// </summary>
public class SLGCloudCtrl : MonoBehaviour
{
    /// <summary>
    /// 云集合
    /// </summary>
    public List<GameObject> m_CloudList;



    /// <summary>
    /// 摄像机距离地面的距离，用于控制生成高度
    /// </summary>
    float fCameraDisZHeight;



    /// <summary>
    /// 初始化
    /// </summary>
    public void OnCloudInit(float fInitCamera)
    {
        // Set before CreateCloud, which reads it as the upper bound for spawn height.
        fCameraDisZHeight = fInitCamera;
        CreateCloud();
    }



    /// <summary>
    /// 创建云
    /// </summary>
    private void CreateCloud()
    {
        // The int overload excludes the upper bound, so the index stays inside the list.
        int nIndex = Random.Range(0, m_CloudList.Count);
        float fHeight = Random.Range(0f, fCameraDisZHeight);
        Vector3 vStartPos = new Vector3(-14f, fHeight, 0f);
        Transform tCloud = Instantiate(m_CloudList[nIndex], transform).transform;
        SLGCloudMove cloudMove = tCloud.GetComponent<SLGCloudMove>();
        cloudMove.OnMoveInit(vStartPos, 30f);


        // Each spawn schedules the next, so clouds keep appearing while this component runs.
        StartCoroutine(DelayCreateCloud(40f));

    }

    /// <summary>
    /// 创建云
    /// </summary>
    private IEnumerator DelayCreateCloud(float _time) {
        yield return new WaitForSeconds(_time);
        CreateCloud();
    }
}
