/*
 * Callback type that receives a GameObject and a bool flag.
 */
using UnityEngine;

public delegate void ObjectActiveHandler(GameObject target, bool active);
