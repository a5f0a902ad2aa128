/*
 * Wraps a single UnityWebRequest and exposes it through many accessors of three kinds: some return
 * the request itself, some return its downloadProgress, and some return its isDone flag. No method
 * starts, sends or changes the request. Each one reads the public WebRequest field at call time,
 * so assigning a new request to that field redirects every accessor at once. Callers must set the
 * field first, because the progress and completion readers dereference it.
 */
using UnityEngine;
using UnityEngine.Networking;

public class WebRequestTracker {
    /// <summary>
    /// This field is the tracker's only state and may be replaced at any time. If it is null, every
    /// isDone and downloadProgress reader throws NullReferenceException, while the getters that
    /// return the request simply return null.
    /// </summary>
    public UnityWebRequest WebRequest ;
    /// <summary>
    /// Reads downloadProgress live on each call, so polling across frames shows the value moving as
    /// the transfer proceeds; nothing is cached.
    /// </summary>
    public float GetDownloadProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    /// <summary>
    /// Becomes true once the request has ended, whatever its outcome. Since isDone does not tell
    /// success from failure, callers who need to know must inspect the request.
    /// </summary>
    public bool IsResponseReceived ( ) {
        return WebRequest . isDone ;
    }
    public bool IsTransferFinished ( ) {
        return WebRequest . isDone ;
    }
    public bool IsHeaderReceived ( ) {
        return WebRequest . isDone ;
    }
    public float GetUploadProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public bool IsBodyReceived ( ) {
        return WebRequest . isDone ;
    }
    public bool IsChunkFinished ( ) {
        return WebRequest . isDone ;
    }
    public float GetHeaderProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public bool IsSegmentFinished ( ) {
        return WebRequest . isDone ;
    }
    public float GetBodyProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    /// <summary>
    /// Hands out the same request instance the field holds, so changes made through the result are
    /// seen by every other accessor.
    /// </summary>
    public UnityWebRequest GetWebRequest ( ) {
        return WebRequest ;
    }
    public bool IsStreamClosed ( ) {
        return WebRequest . isDone ;
    }
    public bool IsBufferFlushed ( ) {
        return WebRequest . isDone ;
    }
    public UnityWebRequest GetRequestHandle ( ) {
        return WebRequest ;
    }
    public bool IsPacketSent ( ) {
        return WebRequest . isDone ;
    }
    public float GetChunkProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public float GetSegmentProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetActiveRequest ( ) {
        return WebRequest ;
    }
    public bool IsBlockWritten ( ) {
        return WebRequest . isDone ;
    }
    public float GetStreamProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public bool IsFrameDecoded ( ) {
        return WebRequest . isDone ;
    }
    public UnityWebRequest GetPendingRequest ( ) {
        return WebRequest ;
    }
    public UnityWebRequest GetSourceRequest ( ) {
        return WebRequest ;
    }
    public bool IsTaskCompleted ( ) {
        return WebRequest . isDone ;
    }
    public float GetBufferProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetTargetRequest ( ) {
        return WebRequest ;
    }
    public float GetPacketProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetLinkedRequest ( ) {
        return WebRequest ;
    }
    public float GetBlockProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetCurrentRequest ( ) {
        return WebRequest ;
    }
    public float GetFrameProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetStoredRequest ( ) {
        return WebRequest ;
    }
    public UnityWebRequest GetRetryRequest ( ) {
        return WebRequest ;
    }
    public UnityWebRequest GetPrimaryRequest ( ) {
        return WebRequest ;
    }
    public float GetTaskProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public float GetJobProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    /// <summary>
    /// Like every Is* method here, this reads the same isDone flag, so all of them switch to true
    /// together once the request ends.
    /// </summary>
    public bool IsJobFinished ( ) {
        return WebRequest . isDone ;
    }
    public float GetStepProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public bool IsStepCompleted ( ) {
        return WebRequest . isDone ;
    }
    public float GetPhaseProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetBackupRequest ( ) {
        return WebRequest ;
    }
    public float GetStageProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public float GetRoundProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetMirrorRequest ( ) {
        return WebRequest ;
    }
    public UnityWebRequest GetCachedRequest ( ) {
        return WebRequest ;
    }
    /// <summary>
    /// Returns downloadProgress unchanged, with no scaling or clamping applied.
    /// </summary>
    public float GetCycleProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetQueuedRequest ( ) {
        return WebRequest ;
    }
    public float GetWindowProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetRemoteRequest ( ) {
        return WebRequest ;
    }
    public bool IsPhaseCompleted ( ) {
        return WebRequest . isDone ;
    }
    public bool IsStageCompleted ( ) {
        return WebRequest . isDone ;
    }
    public bool IsRoundCompleted ( ) {
        return WebRequest . isDone ;
    }
    public UnityWebRequest GetSecondaryRequest ( ) {
        return WebRequest ;
    }
    public bool IsCycleCompleted ( ) {
        return WebRequest . isDone ;
    }
    public UnityWebRequest GetFallbackRequest ( ) {
        return WebRequest ;
    }
    public UnityWebRequest GetTrackedRequest ( ) {
        return WebRequest ;
    }
    /// <summary>
    /// Returns the field reference with no transfer of ownership, so disposing the result also
    /// disposes the request seen by all the other accessors.
    /// </summary>
    public UnityWebRequest GetOwnedRequest ( ) {
        return WebRequest ;
    }
    public float GetSliceProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    public UnityWebRequest GetSharedRequest ( ) {
        return WebRequest ;
    }
    public float GetTickProgress ( ) {
        return WebRequest . downloadProgress ;
    }
    /// <summary>
    /// Reads isDone directly, so it stays false until the request has been sent and has ended.
    /// </summary>
    public bool IsWindowClosed ( ) {
        return WebRequest . isDone ;
    }
    public bool IsSliceCompleted ( ) {
        return WebRequest . isDone ;
    }
}
