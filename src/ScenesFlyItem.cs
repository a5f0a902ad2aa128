/*
 * Spawns an item when an object tagged Player enters this trigger: the item is looked up in the
 * scene item table by m_ItemId, created at m_CreatItemPos and sent moving down at the table's idle
 * speed. The collider is then switched off, so one item spawns per activation until the object is
 * disabled and re-enabled.
 */
using System;
using UnityEngine;
using MineNix;

public class ScenesFlyItem : MonoBehaviour
{
    private void SpawnFlyItem(GameObject player)
    {
        string itemPath = Singleton<SceneItemTable>.Instance.GetScenesItemPath(m_ItemId);
        // The item is parented to this object, then moved to the spawn marker's world position.
        GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(ResManager.Instance().LoadRes<GameObject>(itemPath), base.transform);
        gameObject.transform.position = m_CreatItemPos.transform.position;
        VecMove vecMove = gameObject.GetComponent<VecMove>();
        if (vecMove == null)
        {
            // A VecMove already on the prefab is reused; OrderCtrl, by contrast, is added every
            // time.
            vecMove = gameObject.AddComponent<VecMove>();
        }
        vecMove.m_Speed = Singleton<SceneItemTable>.Instance.GetIdleSpeed(m_ItemId);
        vecMove.m_GotoVec = new Vector3(0f, -1f, 0f);
        OrderCtrl orderCtrl = gameObject.AddComponent<OrderCtrl>();
        // Expects the player to carry a TriggerEvent whose m_ChildRole has a PlayerChildCtrl.
        orderCtrl.OrderInit(player.GetComponent<TriggerEvent>().m_ChildRole.GetComponent<PlayerChildCtrl>());
    }

    private void OnEnable()
    {
        base.transform.rotation = Quaternion.Euler(0f, 0f, -26f);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            SpawnFlyItem(other.gameObject);
            base.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    private void OnDisable()
    {
        base.GetComponent<BoxCollider2D>().enabled = true;
    }

    public GameObject m_CreatItemPos;

    public int m_ItemId;
}
