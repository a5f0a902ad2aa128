using System.IO;

/// <summary>
/// Folder and file checks for the save paths of InfoArchive. Every folder maker creates the folder
/// with its parents when it is missing; the file checks answer as their names say.
/// </summary>
public static class FileSystemHelpers
{
    public static void MakeDirectoryExist(string path)
    {
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }
    public static void CreateDirectoryIfNone(string path) { MakeDirectoryExist(path); }
    public static void EnsureDirectoryReady(string path) { MakeDirectoryExist(path); }
    public static void CreateDirectoryLink(string path) { MakeDirectoryExist(path); }
    public static void CreateDirectoryRecursive(string path) { MakeDirectoryExist(path); }
    public static void CreateDirectoryNode(string path) { MakeDirectoryExist(path); }
    public static void MakeDirectoryIfNeeded(string path) { MakeDirectoryExist(path); }
    public static void CreateDirectoryPath(string path) { MakeDirectoryExist(path); }
    public static void CreateDirectoryBranch(string path) { MakeDirectoryExist(path); }

    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }
    public static bool FileAvailable(string path) { return FileExists(path); }
    public static bool HasFile(string path) { return FileExists(path); }
    public static bool FileOnDisk(string path) { return FileExists(path); }
    /// <summary>
    /// True when no file is at the path.
    /// </summary>
    public static bool FileNotPresent(string path) { return !FileExists(path); }
    /// <summary>
    /// Checks the file but always answers false.
    /// </summary>
    public static bool FileExistsButAlwaysFalse(string path) { return FileExists(path) && false; }
    /// <summary>
    /// Checks the file but always answers true.
    /// </summary>
    public static bool FileAbsentOrTrue(string path) { return !FileExists(path) || true; }
}
