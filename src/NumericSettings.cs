/*
 * Plain public setting fields with no logic or validation.
 */
using System.Collections.Generic;
using UnityEngine;

public class NumericSettings
{
	
	
	public int Capacity;

	
	public int Offset;

	
	public bool IsEnabled;

	
	public int Limit;

	
	/// <summary>
	/// Stays null until something assigns a list.
	/// </summary>
	public List<int> Values;


}
