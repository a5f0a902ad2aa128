/*
 * Exposes Inspector-assigned references to a role object and its head and waist nodes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpineRoleBase : MonoBehaviour {

	public GameObject m_Role;

	public GameObject m_HeadNode;

	public GameObject m_WaistNode;
}
