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

    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }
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
