// Stand-in for the ad SDK component `Example` (a rewarded-video and express-banner wrapper) that
// MineNix/AdMgr.cs adds with AddComponent. It is NOT an ad SDK: there is no network and no ad. A
// rewarded slot is loaded at once; showing a loaded slot reports, on the next frame, the ad shown,
// watched to the end and closed, through the callback given when that slot was loaded, with the
// slot id as the text.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Example : MonoBehaviour
{
    /// <summary>The slot ids of rewarded ads watched to the end, oldest first.</summary>
    public static readonly List<string> Watched = new List<string>();

    /// <summary>The results reported for one show, in order, by their names in the game's AdResult.</summary>
    public static readonly string[] ShowResults = { "AdShow", "Complete", "AdClose" };

    // The results callback of each loaded slot, taking the result's name.
    readonly Dictionary<string, Action<string>> loaded = new Dictionary<string, Action<string>>();
    readonly Queue<Action> nextFrame = new Queue<Action>();

    public void AdInit() { }

    /// <summary>True while a rewarded ad is loaded for the slot and not yet shown.</summary>
    public bool IsLoaded(string slotId) => slotId != null && loaded.ContainsKey(slotId);

    /// <summary>
    /// Loads a rewarded ad for the slot at once. Results of a later show go to onResult as
    /// (result, slotId). onLoaded, if given, hears (true, slotId) on the next frame. The result
    /// type is the game's own AdResult enum, which this assembly cannot name, so results are
    /// picked from it by name; a name the enum lacks is not reported.
    /// </summary>
    public void LoadRewardAd<TResult>(string slotId, string slotName, Action<TResult, string> onResult, Action<bool, string> onLoaded)
        where TResult : struct, Enum
    {
        loaded[slotId] = name =>
        {
            if (onResult != null && Enum.TryParse(name, false, out TResult result)) onResult(result, slotId);
        };
        if (onLoaded != null) nextFrame.Enqueue(() => onLoaded(true, slotId));
    }

    /// <summary>
    /// Shows the slot's loaded ad: adShow is true and the results (ShowResults) follow on the next
    /// frame. A slot with no loaded ad gives false and nothing else; it has to be loaded again.
    /// </summary>
    public void ShowRewardAd(string slotId, out bool adShow)
    {
        Action<string> report = null;
        adShow = slotId != null && loaded.TryGetValue(slotId, out report);
        if (!adShow) return;
        loaded.Remove(slotId);
        nextFrame.Enqueue(() =>
        {
            Watched.Add(slotId);
            foreach (var name in ShowResults) Deliver(() => report(name));
        });
    }

    public void LoadExpressBannerAd() { }

    public void ShowExpressBannerAd() { }

    public void CloseExpressBannerAd() { }

    void Update()
    {
        int n = nextFrame.Count;
        for (int i = 0; i < n; i++) Deliver(nextFrame.Dequeue());
    }

    static void Deliver(Action a)
    {
        try { a(); }
        catch (Exception e) { Debug.LogException(e); }
    }
}
