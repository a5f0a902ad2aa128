/*
 * Declares an empty component type derived from ComponentBase.
 */
using UnityEngine;

public class EmptyTaskRecord : ComponentBase
{
}
