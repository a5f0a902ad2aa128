/*
 * Plays a role's death effect by choosing a prefab path from an index, instantiating it under the
 * flying UI object m_FlyObj, and attaching a timed DelayDestroy to the copy.
 */
using UnityEngine;
using MineNix;

public class DeathShowCtrl : MonoBehaviour
{
    public GameObject m_FlyObj;
    static string DeadPathF = "GamePrefab/RolePrefab/RoleDeadF";
    static string DeadPathF3 = "GamePrefab/RolePrefab/RoleDeadF3";
    static string DeadPathF4 = "GamePrefab/RolePrefab/RoleDeadF4";
    static string DeadPathF5 = "GamePrefab/RolePrefab/RoleDeadF5";

    public void OnShowDeath(int index)
    {
        string path = "";
        // Index 1 maps to RoleDeadF, 2 to RoleDeadF3, 3 to RoleDeadF4 and 4 to RoleDeadF5.
        switch (index)//根据类型
        {
            case 1://第一种
                path = "GamePrefab/RolePrefab/RoleDeadF";
                break;
            case 2:
                path = "GamePrefab/RolePrefab/RoleDeadF3";
                break;
            case 3:
                path = "GamePrefab/RolePrefab/RoleDeadF4";
                break;
            case 4:
                path = "GamePrefab/RolePrefab/RoleDeadF5";
                break;
            default:
                break;
        }
        SpawnDeadEffect(m_FlyObj.transform, path);
    }

    private void SpawnDeadEffect(Transform tran, string name)
    {
        GameObject go;
        go = Instantiate(ResManager.Instance().LoadRes<GameObject>(name));//预约路径
        go.transform.SetParent(tran);//绑定在飞行的UI上面
        // Set after SetParent, so the effect sits exactly on the flying object's origin and
        // follows it.
        go.transform.localPosition = Vector3.zero;//本地坐标
        // Every spawned copy gets its own DelayDestroy with a 2.5-second delay.
        go.AddComponent<DelayDestroy>().DelayTime(2.5f);
    }
}
