/*
 * Keeps encrypted copies of the game's InfoObj save record in files under Unity's persistent data
 * path, one file per kind of record. Each check calls a private Set method that overwrites the
 * shared static directoryPath and filePath, passes the directory to MakeDirectoryExist and then
 * tests the file. Each Load runs one check and uses the path that check left behind. It either
 * decrypts the existing file or builds a new InfoObj and writes it. Every Write method encrypts
 * its argument to whatever filePath holds at that moment, so the check that selects the file must
 * run immediately before the Write.
 */
using MineNix;

/// <summary>
/// All members are static and share the two path fields, so the class holds only one current
/// location at a time. Calling another check or Load between a check and a Write redirects that
/// Write to a different file.
/// </summary>
public class InfoArchive
{
    /// <summary>
    /// Points the paths at the Archive folder and its Info.xml, so with a persistent data path of
    /// /data/files the file tested is /data/files/Archive/Info.xml. The result follows FileExists
    /// directly, and filePath stays set for the Load that called this.
    /// </summary>
    public static bool HasArchiveInfo()
    {
        SetArchivePaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("生成路径=" + directoryPath);
        if (FileSystemHelpers.FileExists(filePath))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same archive location as HasArchiveInfo. LoadArchiveInfo
    /// relies on this one.
    /// </summary>
    public static bool HasArchiveInfoFile()
    {
        SetArchivePaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("" + directoryPath);
        if (FileSystemHelpers.FileExists(filePath))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns true when the desc file exists, and LoadDescInfo then reads from that path.
    /// </summary>
    public static bool HasDescInfo()
    {
        SetDescPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("Desc" + directoryPath);
        if (FileSystemHelpers.FileExists(filePath))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns true when the name-event file exists. It also sets the name-event paths and
    /// prepares the folder.
    /// </summary>
    public static bool CheckEventSystemPresence()
    {
        SetNameEventPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("     " + directoryPath);
        return FileSystemHelpers.FileExists(filePath);
    }
    /// <summary>
    /// Uses the same custom-dimension path as CanSetCustomDimension but returns the negation of
    /// FileNotPresent, so the two checks answer through different helpers about one file.
    /// </summary>
    public static bool IsPreviewNeeded()
    {
        SetCustomDimensionPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("preview" + directoryPath);
        if (FileSystemHelpers.FileNotPresent(filePath))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Returns true when the back-normal file exists, so LoadTableInfo reads it and builds a fresh
    /// record only when it is missing.
    /// </summary>
    public static bool CheckBackNormal()
    {
        SetBackNormalPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("IsBackNoml" + directoryPath);
        return FileSystemHelpers.FileExists(filePath);
    }
    /// <summary>
    /// Returns true when the name-event file exists; otherwise LoadNameEventInfo writes a new
    /// default record to that path.
    /// </summary>
    public static bool CheckNameEventSystem()
    {
        SetNameEventPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("" + directoryPath);
        return FileSystemHelpers.FileExists(filePath);
    }
    /// <summary>
    /// Returns true when the file at the English path exists, so LoadPhotoAlbumInfo and
    /// LoadEnglishInfo read it, or else create a default.
    /// </summary>
    public static bool ProbeEnglishPresence()
    {
        SetEnglishPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("english" + directoryPath);
        return FileSystemHelpers.FileExists(filePath);
    }
    /// <summary>
    /// Unlike the presence checks, this passes the result of FileAbsentOrTrue through unchanged for
    /// the ad-revive path. No Load in this class calls it.
    /// </summary>
    public static bool HasAdReviveFlag()
    {
        SetAdRevivePaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("广告复活" + directoryPath);
        if (FileSystemHelpers.FileAbsentOrTrue(filePath))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the negation of FileNotPresent for the check-in path. No Load in this class calls
    /// it, so a file is written there only if a caller runs a Write right after this check.
    /// </summary>
    public static bool CanCheckIn()
    {
        SetCheckInPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("签到" + directoryPath);
        if (FileSystemHelpers.FileNotPresent(filePath))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Returns true when the player id file exists, so LoadPlayerIdInfo reads it, or else creates
    /// a default.
    /// </summary>
    public static bool ProbePlayerIdPresence()
    {
        SetPlayerIdPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("playerId" + directoryPath);
        return FileSystemHelpers.FileExists(filePath);
    }
    /// <summary>
    /// Returns the opposite of FileAbsentOrTrue for the same custom-dimension file that
    /// IsPreviewNeeded tests. It leaves filePath on that file, which is where
    /// WriteCustomDimensionsInfo writes if it is called next.
    /// </summary>
    public static bool CanSetCustomDimension()
    {
        SetCustomDimensionPaths();
        FileSystemHelpers.MakeDirectoryExist(directoryPath);
        UnityEngine.Debug.Log("setCustomDimension02" + directoryPath);
        if (FileSystemHelpers.FileAbsentOrTrue(filePath))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Each Load method has the same shape. The check sets filePath; when it passes, the file is
    /// read and decrypted, and otherwise a default InfoObj is built and written through a Write
    /// method. All of them read and write with the one SecureXmlSerializer format.
    /// </summary>
    public static MineNix.InfoObj LoadPlayerIdInfo()
    {
        MineNix.InfoObj allKindID;
        if (ProbePlayerIdPresence())
        {
            // The as cast yields null instead of throwing when the decrypted object is not an
            // InfoObj, so callers of any Load can receive null on the read branch.
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj),filePath) as MineNix.InfoObj;
        }
        else
        {
            // The constructor fills the record from node config 1 before it is saved, so a new
            // file starts with those defaults rather than with an empty record.
            allKindID = new MineNix.InfoObj();
            // WritePhotoAlbumInfo writes to filePath, which ProbePlayerIdPresence has just set to
            // the player-id file, so the default lands there whatever the writer is called.
            WritePhotoAlbumInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadStartGamePanelInfo()
    {
        MineNix.InfoObj allKindID;
        // This and LoadDownloadedSizeInfo, LoadDotInfo and LoadInfoWithWrite share the archive
        // path.
        if (InfoArchive.HasArchiveInfo())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            // The write goes to Archive/Info.xml, the path HasArchiveInfo set. Apart from the text
            // it logs, this writer has the same body as WriteAndStoreInfo and
            // WriteDownloadedSizeInfo.
            WriteStartGamePanelInfo(allKindID);
        }
        return allKindID;
    }
    /// <summary>
    /// Reads the same English-path file as LoadEnglishInfo. The two differ only in which writer
    /// saves the default, and both writers store it in that same file.
    /// </summary>
    public static MineNix.InfoObj LoadPhotoAlbumInfo()
    {
        MineNix.InfoObj allKindID;
        if (InfoArchive.ProbeEnglishPresence())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            WritePhotoAlbumInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadPreviewInfo()
    {
        MineNix.InfoObj allKindID;
        // Reading happens when IsPreviewNeeded is true, that is when the file exists.
        if (IsPreviewNeeded())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            // The default is saved to the custom-dimension file that IsPreviewNeeded selected,
            // which is also the file CanSetCustomDimension tests.
            WriteProgressionErrorInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadDescInfo()
    {
        MineNix.InfoObj allKindID;
        // HasDescInfo selects the desc path, so WriteDotInfo on the fallback branch writes there.
        // LoadDotInfo uses the same writer, but on the archive path.
        if (InfoArchive.HasDescInfo())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            WriteDotInfo(allKindID);
        }
        return allKindID;
    }
    /// <summary>
    /// Uses the same file and the same writer as LoadInfoWithWrite. HasArchiveInfoFile and
    /// HasArchiveInfo differ only in the text they log.
    /// </summary>
    public static MineNix.InfoObj LoadArchiveInfo()
    {
        MineNix.InfoObj allKindID;
        if (InfoArchive.HasArchiveInfoFile())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            WriteAndStoreInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadDownloadedSizeInfo()
    {
        MineNix.InfoObj allKindID;
        if (InfoArchive.HasArchiveInfo())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            WriteDownloadedSizeInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadEnglishInfo()
    {
        MineNix.InfoObj allKindID;
        if (InfoArchive.ProbeEnglishPresence())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            // WriteResNameInfo stores the default in the English-path file that
            // ProbeEnglishPresence left in filePath.
            WriteResNameInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadTableInfo()
    {
        MineNix.InfoObj allKindID;
        if (InfoArchive.CheckBackNormal())
        {
            allKindID = (SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj);
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            // WriteTableErrorRecord targets the back-normal file that CheckBackNormal left in
            // filePath. Its log line is printed every time a default record is created here.
            WriteTableErrorRecord(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadNameEventInfo()
    {
        MineNix.InfoObj allKindID;
        if (CheckNameEventSystem())
        {
            allKindID = (SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj);
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            // WriteMd5Snapshot and WriteMd5Info have identical bodies, log text included, so
            // either would store the default at the name-event path set by CheckNameEventSystem.
            WriteMd5Snapshot(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadDotInfo()
    {
        MineNix.InfoObj allKindID;
        // Because four Loads resolve to Info.xml, whichever of them runs first on a device creates
        // the file with its own writer, and the others then take the read branch.
        if (InfoArchive.HasArchiveInfo())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            WriteDotInfo(allKindID);
        }
        return allKindID;
    }
    public static MineNix.InfoObj LoadInfoWithWrite()
    {
        MineNix.InfoObj allKindID;
        if (InfoArchive.HasArchiveInfo())
        {
            allKindID = SecureXmlSerializer.LoadXmlFromEncryptedFileBeta(typeof(MineNix.InfoObj), filePath) as MineNix.InfoObj;
        }
        else
        {
            allKindID = new MineNix.InfoObj();
            WriteAndStoreInfo(allKindID);
        }
        return allKindID;
    }
    /// <summary>
    /// Each Write encrypts the record with SerializeToEncryptedEcbPkcs7 and stores the returned
    /// string as the whole file. None of them sets a path, so the target is the filePath left by
    /// the most recent check or Load.
    /// </summary>
    public static void WriteCustomDimensionsInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("custom dimensions");
        // StreamWriter(path) creates the file or truncates an existing one, and the using block
        // flushes and closes it. A completed call therefore leaves only the new ciphertext on
        // disk.
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Called from both LoadPlayerIdInfo and LoadPhotoAlbumInfo, so which file it fills depends on
    /// whether ProbePlayerIdPresence or ProbeEnglishPresence ran last.
    /// </summary>
    public static void WritePhotoAlbumInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("取得相册照片");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Used by LoadDescInfo for the desc file and by LoadDotInfo for the archive file. The path set
    /// beforehand decides which file is written.
    /// </summary>
    public static void WriteDotInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log(".");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Only the log text sets this writer apart from the others. Its target is still the current
    /// filePath.
    /// </summary>
    public static void WriteAnalyticsInitInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteResNameInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("resName");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteProgressionErrorInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("Validation fail - progression event: Invalid progression status.");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteTableErrorRecord(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("读表有问题，已有id");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteMd5Snapshot(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("md5");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// No Load in this class calls this writer, so its caller must have set filePath through a
    /// check first.
    /// </summary>
    public static void WriteIsOnSetting(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("isOn");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Fallback writer for LoadArchiveInfo and LoadInfoWithWrite, which both point filePath at the
    /// archive Info.xml.
    /// </summary>
    public static void WriteAndStoreInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("写入加存储");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteStartGamePanelInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("UILayer/StartGamePanel");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Fallback writer for LoadDownloadedSizeInfo, which also resolves to the archive Info.xml.
    /// </summary>
    public static void WriteDownloadedSizeInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("CallGetDownloadedSize");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteUpResultPanelInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("UILayer/UpResultPanel");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    public static void WriteEmptyLogInfo(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Matches WriteMd5Snapshot line for line, including the log text.
    /// </summary>
    public static void WriteMd5Info(MineNix.InfoObj info)
    {
        MineNix.InfoObj allKindID = info;
        string xml = SecureXmlSerializer.SerializeToEncryptedEcbPkcs7(typeof(MineNix.InfoObj), allKindID);
        string path = filePath;
        UnityEngine.Debug.Log("md5");
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path))
        {
            streamWriter.Write(xml);
        }
    }
    /// <summary>
    /// Each Set method assigns both statics together, so directoryPath and filePath always describe
    /// the same record. filePath is built by appending a name to directoryPath.
    /// </summary>
    private static void SetAdRevivePaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "gotcoinEffect";
        filePath = directoryPath + "conditionLv";
        return;
    }
    private static void SetCheckInPaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "发送移动技能停止";
        filePath = directoryPath + "关卡任务读表完成";
        return;
    }
    private static void SetPlayerIdPaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "configureUserId";
        filePath = directoryPath + "yyyy-MM-dd";
        return;
    }
    private static void SetCustomDimensionPaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "changeNum";
        filePath = directoryPath + "isOn";
        return;
    }
    private static void SetArchivePaths()
    {
        // This is the only Set method that inserts / separators, which places Info.xml inside the
        // Archive folder.
        directoryPath = "" + UnityEngine.Application.persistentDataPath + "/Archive";
        filePath = directoryPath + "/Info.xml";
        return;
    }
    private static void SetNameEventPaths()
    {
        directoryPath = "" + UnityEngine.Application.persistentDataPath + "name";
        filePath = directoryPath + "EventSystem";
        return;
    }
    private static void SetEnglishPaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "无此商店ID";
        filePath = directoryPath + "playerId";
        return;
    }
    private static void SetDescPaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "Validation failed - custom dimension 03 - value was not found in list of custom dimensions 03 in the Settings object. Given dimension value";
        filePath = directoryPath + "totalSize";
        return;
    }
    private static void SetBackNormalPaths()
    {
        directoryPath = UnityEngine.Application.persistentDataPath + "loading";
        filePath = directoryPath + "backNormal";
        return;
    }
    /// <summary>
    /// Shared location used by every check, Load and Write. It starts empty and holds only the last
    /// path that a Set method assigned.
    /// </summary>
    private static string directoryPath = "";
    private static string filePath = "";
}
