// Stand-in for yasirkula's NativeShare (the phone's share sheet). Nothing leaves the program:
// Share() shows the share sheet as the device would, printing the text and the files shared on the
// host's output, records them in NativeShare.LastShared for a test, and reports ShareResult.Shared
// to the callback with the target "stand-in".
using System;
using System.Collections.Generic;

public class NativeShare
{
    public enum ShareResult { Unknown = 0, Shared = 1, NotShared = 2 }

    public delegate void ShareResultCallback(ShareResult result, string shareTarget);

    /// <summary>What one Share() call handed to the share sheet.</summary>
    public class SharedContent
    {
        public readonly List<string> Files = new List<string>();
        public string Text;
    }

    /// <summary>The target name passed to callbacks.</summary>
    public const string Target = "stand-in";

    /// <summary>The content of the last Share() call, or null before the first one.</summary>
    public static SharedContent LastShared;

    readonly SharedContent content = new SharedContent();
    ShareResultCallback callback;

    public NativeShare() { }

    public NativeShare AddFile(string filePath, string mime = null)
    {
        if (!string.IsNullOrEmpty(filePath)) content.Files.Add(filePath);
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

    /// <summary>Prints the share sheet on the host's output (the game's first scene silences
    /// Debug.Log), records the content as LastShared and calls back at once with Shared.</summary>
    public void Share()
    {
        LastShared = content;
        Console.WriteLine("share sheet (NativeShare stand-in): text \"" + content.Text + "\", files: " + (content.Files.Count == 0 ? "none" : string.Join(", ", content.Files)));
        callback?.Invoke(ShareResult.Shared, Target);
    }
}
