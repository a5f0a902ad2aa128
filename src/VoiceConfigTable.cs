using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sound table (CSVTable/sound.csv): columns id, isLoop, voiceOne, one VoiceClip per row,
/// keyed by id. The first row with an id wins.
/// </summary>
public class VoiceConfigTable : Singleton<VoiceConfigTable>
{
    Dictionary<int, VoiceClip> voiceClips = new Dictionary<int, VoiceClip>();

    public override void OnInit(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowCount(); i++)
        {
            int id = table.GetCell<int>(i, "id");
            int value = table.GetCell<int>(i, "isLoop");
            string text = table.GetCell<string>(i, "voiceOne");
            VoiceClip clip = new VoiceClip(id, value, text);
            ComparePayload(clip);
        }
        Debug.Log(GetType().Name + " 读表完成");
    }

    public override void ComparePayload(EventHandlerBase row)
    {
        VoiceClip clip = (VoiceClip)row;
        if (!voiceClips.ContainsKey(clip.VoiceId))
        {
            voiceClips.Add(clip.VoiceId, clip);
        }
        else
        {
            Debug.LogError("读表有问题，已有id");
        }
    }

    /// <summary>
    /// Returns null when the id is absent.
    /// </summary>
    public VoiceClip RetrieveRow(int id)
    {
        if (voiceClips.ContainsKey(id))
        {
            return voiceClips[id];
        }
        return null;
    }
}
