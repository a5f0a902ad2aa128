/*
 * Holds two integers as public fields and adds no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntPair : ComponentBase {

	public int FirstValue;

	public int SecondValue;
}
