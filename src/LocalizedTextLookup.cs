using UnityEngine;

public class LocalizedTextLookup
{
    public static string GetText(int id)
    {
        string text = "";
        LanguageEntry entry = Singleton<GameConfig>
            .Instance.GetIdEntry(id);
        switch (ManagerLocator.DataStore.GetModule<BattleUnit>().Equipment)
        {
            case Language.chinese:
                text = entry.Chinese;
                break;
            case Language.english:
                text = entry.English;
                break;
            case Language.japanese:
                text = entry.Japanese;
                break;
            case Language.korean:
                text = entry.Korean;
                break;
            case Language.vietnamese:
                text = entry.Vietnamese;
                break;
            // An unrecognised language logs an error and leaves text as the empty starting value,
            // so callers get "" instead of null.
            default:
                UnityEngine.Debug.LogError("无此语言种类");
                break;
        }
        // Entries store line breaks as a backslash followed by n; each such pair becomes a real
        // newline.
        text = text.Replace("\\n", "\n");
        return text;
    }
}
