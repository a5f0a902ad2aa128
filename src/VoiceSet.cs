/*
 * Stores an id and five voice strings, keyed 1 through 5 in the Voices dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class VoiceSet : EventHandlerBase
{
    public System.UInt32 Id;
    public Dictionary<int, string> Voices = new Dictionary<int, string>();
		public VoiceSet(System.UInt32 _voidId,string _voiceOne,string _voiceTwo,string _voiceThree,string _voiceFour,string _voiceFives)
		{
			Id = _voidId;
			Voices.Clear();
            // After construction, Voices holds exactly these five keys; null strings are stored as
            // given.
            Voices.Add(1, _voiceOne);
            Voices.Add(2, _voiceTwo);
            Voices.Add(3, _voiceThree);
            Voices.Add(4, _voiceFour);
            Voices.Add(5, _voiceFives);

        }
}
