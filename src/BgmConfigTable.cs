/// <summary>
/// The background music table (CSVTable/music.csv): the same columns and rows as the sound table
/// ResourceTable (id, isLoop, voiceOne, one VoiceClip per row, keyed by id), in its own singleton.
/// ResourceTable.OnInit fills the sound table's singleton, so this one loads into itself.
/// </summary>
public class BgmConfigTable : ResourceTable
{
    public override void OnInit(string content)
    {
        ConfigTable5 table = new ConfigTable5();
        table.LoadCsvRowTable(content);
        for (int i = 0; i < table.RowCount(); i++)
        {
            ComparePayload(new VoiceClip(table.GetCell<int>(i, "id"), table.GetCell<int>(i, "isLoop"), table.GetCell<string>(i, "voiceOne")));
        }
    }
}
