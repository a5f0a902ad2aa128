/*
 * Declares DefaultComponent, a subclass of ComponentBase that adds no members of its own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using LitJson;
using UnityEngine.Networking;

public class DefaultComponent : ComponentBase
{
}
