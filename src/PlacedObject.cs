/*
 * Holds one placed object's identifiers, height and its scene GameObject, filled through one of
 * three constructors.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class PlacedObject
{
    public int Id;
    public int Kind;
    public int StoreId;
    public float Height;
    public GameObject Instance;

    public PlacedObject() { }

    public PlacedObject(int _id, int _type, int _storeId, float _height, GameObject _obj)
    {
        Id = _id;
        Kind = _type;
        StoreId = _storeId;
        Height = _height;
        Instance = _obj;
    }

    /// <summary>
    /// Leaves Height at 0 and Instance null, so callers must set them afterwards if needed.
    /// </summary>
    public PlacedObject(int _id, int _type, int _storeId)
    {
        Id = _id;
        Kind = _type;
        StoreId = _storeId;
    }
}
