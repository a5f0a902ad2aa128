/*
 * Pairs a GameObject with a ResourcePath and caches the MineNix.UIPanelBase component found on
 * that object. The constructor sets all three fields and no member writes them afterwards. The
 * GetResourcePathNN, GetPanelObjectNN and GetPanelNN families each return one field, so any member
 * of a family can replace another.
 */
using UnityEngine;

public class PanelEntry
{
	/// <summary>
	/// Held by reference. ResourcePath exposes no setters, so the path and kind seen through this
	/// entry stay as they were when the ResourcePath was built.
	/// </summary>
	private ResourcePath resourcePath;

	private GameObject panelObject;

	/// <summary>
	/// Looked up once by the constructor instead of calling GetComponent on each access. If the
	/// component is later added to or removed from the GameObject, this field does not change.
	/// </summary>
	private MineNix.UIPanelBase panel;

	public ResourcePath GetResourcePath01()
	{
		return resourcePath;
	}

	/// <summary>
	/// Returns the cached component, which is null when the GameObject had no UIPanelBase at
	/// construction.
	/// </summary>
	public MineNix.UIPanelBase GetPanel01()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel02()
	{
		return panel;
	}

	/// <summary>
	/// Returns the GameObject as given. If Unity has since destroyed it, the reference compares
	/// equal to null under Unity's overloaded equality.
	/// </summary>
	public GameObject GetPanelObject01()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel03()
	{
		return panel;
	}

	public ResourcePath GetResourcePath02()
	{
		return resourcePath;
	}

	public ResourcePath GetResourcePath03()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel04()
	{
		return panel;
	}

	public GameObject GetPanelObject02()
	{
		return panelObject;
	}

	public GameObject GetPanelObject03()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel05()
	{
		return panel;
	}

	public ResourcePath GetResourcePath04()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel06()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel07()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel08()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel09()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel10()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel11()
	{
		return panel;
	}

	public GameObject GetPanelObject04()
	{
		return panelObject;
	}

	public GameObject GetPanelObject05()
	{
		return panelObject;
	}

	public GameObject GetPanelObject06()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel12()
	{
		return panel;
	}

	public ResourcePath GetResourcePath05()
	{
		return resourcePath;
	}

	public GameObject GetPanelObject07()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel13()
	{
		return panel;
	}

	public ResourcePath GetResourcePath06()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel14()
	{
		return panel;
	}

	public GameObject GetPanelObject08()
	{
		return panelObject;
	}

	public ResourcePath GetResourcePath07()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel15()
	{
		return panel;
	}

	public GameObject GetPanelObject09()
	{
		return panelObject;
	}

	public GameObject GetPanelObject10()
	{
		return panelObject;
	}

	public ResourcePath GetResourcePath08()
	{
		return resourcePath;
	}

	public ResourcePath GetResourcePath09()
	{
		return resourcePath;
	}

	public GameObject GetPanelObject11()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel16()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel17()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel18()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel19()
	{
		return panel;
	}

	public ResourcePath GetResourcePath10()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel20()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel21()
	{
		return panel;
	}

	public GameObject GetPanelObject12()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel22()
	{
		return panel;
	}

	public ResourcePath GetResourcePath11()
	{
		return resourcePath;
	}

	public GameObject GetPanelObject13()
	{
		return panelObject;
	}

	public MineNix.UIPanelBase GetPanel23()
	{
		return panel;
	}

	/// <summary>
	/// _object must be non-null, because GetComponent is called on it directly and a null reference
	/// throws NullReferenceException, so no entry is produced. _pathType is not checked and may be
	/// stored as null.
	/// </summary>
	public PanelEntry(ResourcePath _pathType, GameObject _object)
	{
		resourcePath = _pathType;
		panelObject = _object;
		// GetComponent searches only this GameObject, not its children. It matches any component
		// deriving from UIPanelBase, and it yields null when none is present.
		panel = _object.GetComponent<MineNix.UIPanelBase>();
	}

	public MineNix.UIPanelBase GetPanel24()
	{
		return panel;
	}

	public GameObject GetPanelObject14()
	{
		return panelObject;
	}

	public GameObject GetPanelObject15()
	{
		return panelObject;
	}

	public GameObject GetPanelObject16()
	{
		return panelObject;
	}

	public ResourcePath GetResourcePath12()
	{
		return resourcePath;
	}

	public ResourcePath GetResourcePath13()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel25()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel26()
	{
		return panel;
	}

	public GameObject GetPanelObject17()
	{
		return panelObject;
	}

	public ResourcePath GetResourcePath14()
	{
		return resourcePath;
	}

	public GameObject GetPanelObject18()
	{
		return panelObject;
	}

	public ResourcePath GetResourcePath15()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel27()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel28()
	{
		return panel;
	}

	public MineNix.UIPanelBase GetPanel29()
	{
		return panel;
	}

	public ResourcePath GetResourcePath16()
	{
		return resourcePath;
	}

	public ResourcePath GetResourcePath17()
	{
		return resourcePath;
	}

	public MineNix.UIPanelBase GetPanel30()
	{
		return panel;
	}

	public GameObject GetPanelObject19()
	{
		return panelObject;
	}

	public GameObject GetPanelObject20()
	{
		return panelObject;
	}

	/// <summary>
	/// Returns the same cached component as GetPanel01.
	/// </summary>
	public MineNix.UIPanelBase GetPanel31()
	{
		return panel;
	}
}
