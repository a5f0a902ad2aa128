namespace MineNix
{
	/// <summary>
	/// State of a friend tile in the clothes store list: the value ClothStoreDespatch sorts by (-1 not
	/// owned, 0 resting, 1 working, 2 free); for 0 and 1 it is also the index into m_StateSpriteList.
	/// </summary>
	public enum ObjectState
	{
		AddBtn = -1,
		IsNotLock = 0,
		IsSelect = 1,
		IsLock = 2
	}
}
