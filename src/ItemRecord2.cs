/*
 * Holds one record's node, id, description number, icon name, type and gold amount, all set
 * through the constructor.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class ItemRecord2 : EventHandlerBase
{
	//找钞票-节点
	public int Node;
	//找钞票-子节点
	public int Id;
	//找钞票-描述
	public int Description;
	//找钞票-图标
	public string Icon;
	//找钞票-类型
	public int Type;
	//找钞票-金币数
	public int GoldNum;

	/// <summary>
	/// Copies each argument unchanged into its matching field, with no validation.
	/// </summary>
	public ItemRecord2(int _node, int _id, int _des, string _icon, int _type, int _goldNum)
	{
		Node = _node;
		Id = _id;
		Description = _des;
		Icon = _icon;
		Type = _type;
		GoldNum = _goldNum;
	}
}
