/*
 * Plain float structs holding three or four components, all set at once through their
 * constructors; the VarStruct behaviour itself is empty.
 */
using UnityEngine;

public class VarStruct : MonoBehaviour
{
}

public struct Vector3Data
{
    public float X;
    public float Y;
    public float Z;

    public Vector3Data(float a, float b, float c)
    {
        X = a;
        Y = b;
        Z = c;
    }
}

public struct Vector4Data
{
    public float X;
    public float Y;
    public float Z;
    public float W;

    public Vector4Data(float a, float b, float c, float d)
    {
        X = a;
        Y = b;
        Z = c;
        W = d;
    }
}
