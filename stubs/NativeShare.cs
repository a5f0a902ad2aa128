// Stand-in for yasirkula's NativeShare (the phone's share sheet). Nothing leaves the program:
// Share() records what would have been shared in NativeShare.LastShared, for a test or the host
// to see, and reports ShareResult.Shared to the callback with the target "stand-in".
using System.Collections.Generic;

public class NativeShare
{
    public enum ShareResult { Unknown = 0, Shared = 1, NotShared = 2 }

    public delegate void ShareResultCallback(ShareResult result, string shareTarget);

    /// <summary>What one Share() call handed to the share sheet.</summary>
    public class SharedContent
    {
        public readonly List<string> Files = new List<string>();
        public readonly List<string> MimeTypes = new List<string>();
        public string Text;
    }

    /// <summary>The target name passed to callbacks.</summary>
    public const string Target = "stand-in";

    /// <summary>The content of the last Share() call, or null before the first one.</summary>
    public static SharedContent LastShared;
    /// <summary>How many times Share() has been called.</summary>
    public static int ShareCount;

    readonly SharedContent content = new SharedContent();
    ShareResultCallback callback;

    public NativeShare() { }

    public NativeShare AddFile(string filePath, string mime = null)
    {
        if (!string.IsNullOrEmpty(filePath))
        {
            content.Files.Add(filePath);
            content.MimeTypes.Add(mime);
        }
        return this;
    }

    public NativeShare SetText(string text)
    {
        content.Text = text;
        return this;
    }

    public NativeShare SetCallback(ShareResultCallback callback)
    {
        this.callback = callback;
        return this;
    }

    /// <summary>Records the content as LastShared and calls back at once with Shared.</summary>
    public void Share()
    {
        LastShared = content;
        ShareCount++;
        UnityEngine.Debug.Log("NativeShare (stand-in): shared " + content.Files.Count + " file(s), text \"" + content.Text + "\"");
        callback?.Invoke(ShareResult.Shared, Target);
    }
}
