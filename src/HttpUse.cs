/*
 * Checks connectivity by sending a GET request in a coroutine. On any request error the callback
 * gets false and a localized tip is shown; otherwise the callback gets true.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using MineNix;

public class HttpUse : MonoBehaviour {

    IEnumerator CheckOnline(Action<bool> _isOK)
    {
        var webRequest = UnityWebRequest.Get("http://www.baidu.com");
        yield return webRequest.SendWebRequest();
        if (!string.IsNullOrEmpty(webRequest.error))
        {
            _isOK(false);
            ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.CLOHNOAGKEC(112));
        }
        else
        {
            _isOK(true);
        }
        webRequest.Dispose();
        webRequest = null;
    }
    public void IsOnline(Action<bool> _isOK)
    {
        // StartCoroutine needs this component's GameObject to be active.
        StartCoroutine(CheckOnline(_isOK));
    }
}
