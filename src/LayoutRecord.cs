/*
 * Holds one layout row: an id, a half path and a Spine path, a height, up and down positions and a
 * change-effect name, all set by the constructor.
 */
using UnityEngine;

public class LayoutRecord : EventHandlerBase
{

    public int Id;
    /// <summary>
    /// The empty defaults are always overwritten by the constructor with whatever is passed, null
    /// included.
    /// </summary>
    public string HalfPath = "";
    public string SpinePath = "";
    public float Height;
    public Vector3 UpPosition;
    public Vector3 DownPosition;
    public string ChangeEffect;

    public LayoutRecord(
        int _id, 
        string _halfPath, 
        string _spinePath, 
        float _height, 
        Vector3 _upPos, 
        Vector3 _downPos, 
        string _changeEffect)
    {
        Id = _id;
        HalfPath = _halfPath;
        SpinePath = _spinePath;
        Height = _height;
        UpPosition = _upPos;
        DownPosition = _downPos;
        ChangeEffect = _changeEffect;
    }
}
