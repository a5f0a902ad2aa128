/*
 * Holds a string-keyed set of UnityWebRequest objects, returns the request stored under a key, and
 * reports the batch's mean download progress. Every Get*ByKey method is the same indexer lookup on
 * the shared WebRequests dictionary. A missing key throws KeyNotFoundException, and a null
 * dictionary throws NullReferenceException.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class WebRequestBatch {
    public Dictionary < string , UnityWebRequest > WebRequests ;
    /// <summary>
    /// Returns the stored request object itself, so the caller and the dictionary share one
    /// instance.
    /// </summary>
    public UnityWebRequest GetWebRequestByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetDownloadByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetUploadByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetHeaderByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetBodyByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetChunkByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetSegmentByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetStreamByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetBufferByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetPacketByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetBlockByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    /// <summary>
    /// Sums each request's downloadProgress and divides by the entry count, so two requests at 0.2
    /// and 0.6 give 0.8 / 2 = 0.4.
    /// </summary>
    public float GetBatchPhaseProgress ( ) {
        float total = 0 ;
        Dictionary < string , UnityWebRequest > . Enumerator enumerator = WebRequests . GetEnumerator ( ) ;
        while ( enumerator . MoveNext ( ) ) {
            total += enumerator . Current . Value . downloadProgress ;
        }
        // An empty dictionary makes this 0f / 0, which returns NaN rather than throwing.
        return total / WebRequests . Count ;
    }
    public UnityWebRequest GetFrameByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetTaskByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetJobByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetStepByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetPhaseByKey ( string key ) {
        return WebRequests [ key ] ;
    }
    public UnityWebRequest GetStageByKey ( string key ) {
        return WebRequests [ key ] ;
    }
}
