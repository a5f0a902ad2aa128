/*
 * Mirrors each direct child of m_All along its local X axis and adds the m_X, m_Y, m_Z offsets to
 * its local Euler angles; ChangeRotate reads these fields afresh on each call.
 */
using UnityEngine;


/// <summary>
/// 模型旋转工具
/// </summary>
public class rotateModelTool : MonoBehaviour
{
	public GameObject m_All; // 根对象
	public float m_X; // X轴旋转
	public float m_Y; // Y轴旋转
	public float m_Z; // Z轴旋转
	int allID;

	public void ChangeRotate()
	{
		allID = m_All.transform.childCount;
		for (int i = 0; i < allID; i++)
		{
			float X = m_All.transform.GetChild(i).localEulerAngles.x;
			float Y = m_All.transform.GetChild(i).localEulerAngles.y;
			float Z = m_All.transform.GetChild(i).localEulerAngles.z;
			// Negating X each call means two calls restore the original scale, while the angle
			// offsets keep adding up.
			m_All.transform.GetChild(i).localScale = new Vector3(
				-m_All.transform.GetChild(i).localScale.x, 
				m_All.transform.GetChild(i).localScale.y, 
				m_All.transform.GetChild(i).localScale.z);
			m_All.transform.GetChild(i).localEulerAngles = new Vector3(
				X + m_X, 
				Y + m_Y,
				Z + m_Z);
		}
	}
}
