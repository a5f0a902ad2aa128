/*
 * Holds one data row of four ints: id, description, item id and item count, all set by the
 * constructor.
 */
using UnityEngine;
//门派小游戏数据表
public class ItemGrant:EventHandlerBase
{
	//id
	public int Id;
	//描述
	public int Description;
	//砖块
	public int ItemId;
	//砖块数量
	public int ItemNum;

	public ItemGrant(int _id,int _des, int _itemId, int _itemNum)
	{
		Id = _id;
		Description = _des;
		ItemId = _itemId;
		ItemNum = _itemNum;
	}
}
