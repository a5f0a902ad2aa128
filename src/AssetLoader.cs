/*
 * Tracks a set of Unity ResourceRequest loads keyed by string. It answers per-key asset lookups,
 * whether every load has finished, and the average load progress. All members read the one public
 * ResourceRequests dictionary, which callers must fill before use, since nothing here creates it
 * and any call while it is null throws. Key lookups use the indexer, so an absent key throws
 * KeyNotFoundException rather than returning null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssetLoader {
    public Dictionary < string , ResourceRequest > ResourceRequests ;
    /// <summary>
    /// Returns the asset of the request stored under key; every Get*Asset method below does the
    /// same indexer lookup.
    /// </summary>
    public UnityEngine . Object GetPageAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public UnityEngine . Object GetCachedAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public UnityEngine . Object GetStoredAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    /// <summary>
    /// Folds each isDone into allDone with the non-short-circuit &amp;=, so every entry is visited.
    /// An empty dictionary yields true, and the flags true, false, true give false. The other
    /// AreAll* methods work the same way.
    /// </summary>
    public bool AreAllLoaded ( ) {
        bool allDone = true ;
        Dictionary < string , ResourceRequest > . Enumerator enumerator = ResourceRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            allDone &= enumerator . Current . Value . isDone ;
        }
        return allDone ;
    }
    public UnityEngine . Object GetBundleAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public UnityEngine . Object GetSharedAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public UnityEngine . Object GetImportedAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public bool AreAllReady ( ) {
        bool allDone = true ;
        Dictionary < string , ResourceRequest > . Enumerator enumerator = ResourceRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            allDone &= enumerator . Current . Value . isDone ;
        }
        return allDone ;
    }
    public UnityEngine . Object GetLocalAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public bool AreAllFinished ( ) {
        bool allDone = true ;
        Dictionary < string , ResourceRequest > . Enumerator enumerator = ResourceRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            allDone &= enumerator . Current . Value . isDone ;
        }
        return allDone ;
    }
    public UnityEngine . Object GetRemoteAsset ( string key ) {
        return ResourceRequests [ key ] . asset ;
    }
    public bool AreAllComplete ( ) {
        bool allDone = true ;
        Dictionary < string , ResourceRequest > . Enumerator enumerator = ResourceRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            allDone &= enumerator . Current . Value . isDone ;
        }
        return allDone ;
    }
    /// <summary>
    /// Averages the progress of all requests, so values of 0.5 and 1.0 give 1.5 / 2 = 0.75.
    /// </summary>
    public float GetBaseProgress ( ) {
        float total = 0 ;
        Dictionary < string , ResourceRequest > . Enumerator enumerator = ResourceRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            total += enumerator . Current . Value . progress ;
        }
        // With no entries this is 0f / 0, which is NaN rather than an exception.
        return total / ResourceRequests . Count ;
    }
    public bool AreAllVerified ( ) {
        bool allDone = true ;
        Dictionary < string , ResourceRequest > . Enumerator enumerator = ResourceRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            allDone &= enumerator . Current . Value . isDone ;
        }
        return allDone ;
    }
}
