/*
 * Holds Unity ResourceRequest objects keyed by path and reports their loaded assets, mean progress
 * and whether every request has finished.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourceLoader {
public System.Collections.Generic.Dictionary<string, UnityEngine.ResourceRequest> requests; // Field

public UnityEngine.Object GetAsset(string path) {
    // Throws KeyNotFoundException when no request is stored under path.
    return requests[path].asset;
}

public float GetMeanProgress() {
    float total = 0f;
    foreach (KeyValuePair<string, ResourceRequest> entry in requests) {
        total += entry.Value.progress;
    }
    // An empty dictionary divides 0 by 0, giving NaN.
    return total / requests.Count;
}

public bool IsAllLoaded() {
    bool done = true;
    foreach (KeyValuePair<string, ResourceRequest> entry in requests) {
        // Once any request is unfinished the result stays false; an empty dictionary yields true.
        done &= entry.Value.isDone;
    }
    return done;
}
} // Class
