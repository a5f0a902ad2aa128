using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries out the commands that CommandRouter has checked and parsed. The game has no build,
/// test, deploy, clean or publish step of its own, so each command is reported in the log with
/// the settings it runs under; a dry run says only what it would do.
/// </summary>
public static class CommandDispatcher{
    private static bool verbose;
    private static bool dryRun;
    private static string inputFile;
    private static string outputFile;
    private static string profile;

    public static void RunBuild(Dictionary<string, string> args){ Run("build", args); }
    public static void RunTest(Dictionary<string, string> args){ Run("test", args); }
    public static void RunDeploy(Dictionary<string, string> args){ Run("deploy", args); }
    public static void RunClean(Dictionary<string, string> args){ Run("clean", args); }
    public static void RunPublish(Dictionary<string, string> args){ Run("publish", args); }

    public static void SetVerbose(bool enabled){ verbose = enabled; }
    public static void SetDryRun(bool enabled){ dryRun = enabled; }
    public static void SetInputFile(string value){ inputFile = value; }
    public static void SetOutputFile(string value){ outputFile = value; }
    public static void SetProfile(string value){ profile = value; }

    private static void Run(string command, Dictionary<string, string> args){
        string line = (dryRun ? "would run " : "run ") + command + " (profile " + profile + ", input " + inputFile + ", output " + outputFile + ")";
        if(verbose){
            foreach(KeyValuePair<string, string> pair in args){
                line += " " + pair.Key + "=" + pair.Value;
            }
        }
        Debug.Log(line);
    }
}
