/*
 * Looks up an entry by id in the GameConfig singleton, picks the column matching the language held
 * in the BattleUnit module's Equipment value, and turns escaped line breaks into real ones. The
 * alias methods forward straight to GetText.
 */
using UnityEngine;

public class LocalizedTextLookup
{
    public static string GetText(int id)
    {
        // Starts empty, so a language with no matching case returns an empty string rather than
        // null.
        string text = "";
        LanguageEntry entry = Singleton<GameConfig>
            .Instance.GetIdEntry(id);
        // The language comes from the Equipment value of the BattleUnit module in the data store.
        // Each of the five known values reads one column of the entry.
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
            // Any other value logs an error and leaves text empty.
            default:
                UnityEngine.Debug.LogError("无此语言种类");
                break;
        }
        // Stored text holds a backslash and n as two characters. For example, "A\\nB" becomes A, a
        // real line break, then B.
        text = text.Replace("\\n", "\n");
        return text;
    }

    /// <summary>
    /// Other names callers use for GetText.
    /// </summary>
    public static string AALDBEGKDDP(int id) => GetText(id);
    /// <summary>
    /// Each alias passes id through unchanged, so it follows the same language choice and escape
    /// handling.
    /// </summary>
    public static string AMJJPPFFBDO(int id) => GetText(id);
    public static string BLPGLMPEEMI(int id) => GetText(id);
    public static string BOLMOLHEFOF(int id) => GetText(id);
    public static string CLOHNOAGKEC(int id) => GetText(id);
    public static string CMAEMKKPAJC(int id) => GetText(id);
    public static string DCODGKAAGOD(int id) => GetText(id);
    public static string DHFNGIHMLAE(int id) => GetText(id);
    public static string DKMDCAPFPCL(int id) => GetText(id);
    public static string EMDLGEGHMDA(int id) => GetText(id);
    public static string FECFHIPCMFB(int id) => GetText(id);
    public static string FMGAACOOILF(int id) => GetText(id);
    public static string HLPPOABLPNE(int id) => GetText(id);
    public static string JCDAGGHIOLJ(int id) => GetText(id);
    public static string JENLLPCBKDG(int id) => GetText(id);
    public static string LAJIFEDOPBC(int id) => GetText(id);
    public static string LEDJNAMKNJD(int id) => GetText(id);
    public static string LEPPABGCIBK(int id) => GetText(id);
    public static string MEKDLMHCEPK(int id) => GetText(id);
    public static string MHCIECINLKF(int id) => GetText(id);
    public static string MJKKKDODHPE(int id) => GetText(id);
    public static string NBMHNAPJJOJ(int id) => GetText(id);
    public static string NCGJLDCPLLC(int id) => GetText(id);
    public static string OEAPGKOAFBA(int id) => GetText(id);
    public static string ONGLBFNEIEJ(int id) => GetText(id);
    public static string PDGDBLBNIIP(int id) => GetText(id);
    public static string PFEKMNINIHP(int id) => GetText(id);
    public static string PNEKKAFMEEN(int id) => GetText(id);
}
