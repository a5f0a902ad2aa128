/*
 * Component holding one public integer field and no behavior of its own.
 */
using UnityEngine;
using LitJson;
using Sirenix.OdinInspector;
 
public class IntCounter : ComponentBase {
	public int Value;
}
