/*
 * Startup entry point: turns off Unity logging, initializes GameAnalytics, then loads the
 * MainScenes scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using MineNix;

public class NullStartScenes : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Debug.unityLogger.logEnabled = false;
        InitializeAnalytics();
        SceneManager.LoadSceneAsync("MainScenes");
    }

    void InitializeAnalytics()
    {
        GameAnalyticsSDK.GameAnalytics.Initialize();
    }
}
