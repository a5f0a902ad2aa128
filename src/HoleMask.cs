/*
 * When the hole is triggered, two boundary objects are loaded from resources and placed at the
 * right and under marker positions as children of this object. Again, also run on disable,
 * destroys them.
 */
using UnityEngine;
using MineNix;


public class HoleMask : ScenesItemBase
{
	public GameObject m_UnderObj;        //下边界对象
	public GameObject m_RightObj;        //右边界对象

    GameObject m_TempOne;
    GameObject m_TempTwo;


    public HoleMask():base()
    {
    }

    public void OnDead()
	{

		Debug.Log("创建坑的遮罩");

		// Repeated triggers create no duplicates; an object destroyed by Again compares equal to
		// null in Unity, so it is created again.
		if (m_TempOne == null)
		{
			m_TempOne = Instantiate(ResManager.Instance().LoadRes<GameObject>("TempObj/rightObj"));
			m_TempOne.transform.parent = transform;
			m_TempOne.transform.position = m_RightObj.transform.position;

		}
		if (m_TempTwo == null)
		{
			m_TempTwo = Instantiate(ResManager.Instance().LoadRes<GameObject>("TempObj/underObj"));
			m_TempTwo.transform.parent = transform;
			m_TempTwo.transform.position = m_UnderObj.transform.position;
		}
      
    }
	public void OnHoleTrigger()
    {
        OnDead();
    }

    public override void Again()
    {
        base.Again();
        if (m_TempOne != null)
        {
            Destroy(m_TempOne);
        }
        if (m_TempTwo != null)
        {
            Destroy(m_TempTwo);
        }
    }

    public override void SelfDead()
    {
        base.SelfDead();
    }

    /// <summary>
    /// Disabling runs the same reset, so spawned boundaries never outlive the disabled object.
    /// </summary>
    private void OnDisable()
    {
        Again();
    }

}
