/// <summary>
/// The background music table (CSVTable/music.csv): the same columns and rows as the sound table
/// (id, isLoop, voiceOne, one VoiceClip per row, keyed by id), in its own singleton.
/// </summary>
public class BgmConfigTable : VoiceConfigTable
{
}
