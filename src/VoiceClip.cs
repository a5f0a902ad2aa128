/// <summary>
/// Holds a voice's id, integer loop flag and name, all copied from the constructor's arguments.
/// </summary>
public class VoiceClip : EventHandlerBase
{
    public int VoiceId;

    public int LoopFlag;

    public string VoiceName;

    public VoiceClip(int _voidId, int _isLoop, string _voiceOne)
    {
        VoiceId = _voidId;
        LoopFlag = _isLoop;
        VoiceName = _voiceOne;
    }
}
