/*
 * Holds one parsed table row: an id, a name, an int list and a float list, stored as given.
 */
using System.Collections.Generic;
using UnityEngine;
//人物状态表
public class ConfigEntry:EventHandlerBase
{
	//id
	public int Id;
	public string Name;
	public List<int> ImageList;
	//移动速度
	public List<float> MoveList;
	
	public ConfigEntry (int _id,string _name, List<int> _imageList, List<float> _moveList)
	{
		Id = _id;
		Name = _name;
		ImageList = _imageList;
		MoveList = _moveList;
	}
}
