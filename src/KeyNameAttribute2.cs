/*
 * Custom attribute that stores one string key given at construction.
 */
using System;


public class KeyNameAttribute2 : Attribute
{
    public string KeyName;

    public KeyNameAttribute2(string _keyName)
    {
        KeyName = _keyName;
    }
}
