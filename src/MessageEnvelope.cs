/*
 * Carries two text values and a callback taking an AdResult and a string.
 */
using UnityEngine;
using System;

public class MessageEnvelope 
{
    public string PrimaryText;
    public string SecondaryText;
    public Action<AdResult, string> MessageReceived;
}
