using UnityEngine;

/// <summary>
/// Client network state read by the start screen: the game is entered only while the device has a
/// network; offline the start button shows a tip instead.
/// </summary>
public static class ConfigManager
{
    public static bool IsNetcodeInit()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
