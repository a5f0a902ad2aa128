/*
 * Attribute that stores one key-name string, set once by its constructor.
 */
using System;

public class KeyNameAttribute : Attribute
{
    public string KeyName;

    public KeyNameAttribute(string _keyName)
    {
        KeyName = _keyName;
    }
}
