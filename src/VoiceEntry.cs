/*
 * Holds an integer id and a text label, both assigned by the constructor.
 */
using UnityEngine;
using UnityEngine.UI;

public class VoiceEntry : EventHandlerBase
{
    public int Id;  // 語音ID
    public string Label;

    public VoiceEntry(int _voidId, string _voiceOne)
    {
        Id = _voidId;
        Label = _voiceOne;

    }
}
