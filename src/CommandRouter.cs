/*
 * Routes named commands and their string arguments to a dispatcher. Each Run method validates an
 * array copy of the arguments, and only if that passes does it parse the list and call the
 * dispatcher method of the same name. Build, test and deploy share the standard check, while clean
 * and publish each use their own. The Set methods forward option values to the dispatcher without
 * any check. A failed check returns silently, with no result or error for the caller.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.Events;
using Sirenix.OdinInspector;

public static class CommandRouter{
    public static void RunBuild(List<string> args){
        // The validator gets an array copy, but the parser gets the original list. A null list
        // fails at ToArray before either one runs.
        if(ArgumentValidator.ValidateStandard(args.ToArray())){
            CommandDispatcher.RunBuild(ArgumentParser.Parse(args));
        }
    }
    
    public static void RunTest(List<string> args){
        if(ArgumentValidator.ValidateStandard(args.ToArray())){
            CommandDispatcher.RunTest(ArgumentParser.Parse(args));
        }
    }
    
    public static void RunDeploy(List<string> args){
        if(ArgumentValidator.ValidateStandard(args.ToArray())){
            CommandDispatcher.RunDeploy(ArgumentParser.Parse(args));
        }
    }
    
    public static void RunClean(List<string> args){
        if(ArgumentValidator.ValidateClean(args.ToArray())){
            CommandDispatcher.RunClean(ArgumentParser.Parse(args));
        }
    }
    
    public static void RunPublish(List<string> args){
        if(ArgumentValidator.ValidatePublish(args.ToArray())){
            CommandDispatcher.RunPublish(ArgumentParser.Parse(args));
        }
    }
    
    /// <summary>
    /// The setters skip validation, so any value, null included, reaches the dispatcher as given.
    /// </summary>
    public static void SetVerbose(bool enabled){
        CommandDispatcher.SetVerbose(enabled);
    }
    
    public static void SetDryRun(bool enabled){
        CommandDispatcher.SetDryRun(enabled);
    }
    
    public static void SetInputFile(string value){
        CommandDispatcher.SetInputFile(value);
    }
    
    public static void SetOutputFile(string value){
        CommandDispatcher.SetOutputFile(value);
    }
    
    public static void SetProfile(string value){
        CommandDispatcher.SetProfile(value);
    }
}
