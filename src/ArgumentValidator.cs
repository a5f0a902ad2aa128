/// <summary>
/// The checks CommandRouter makes before a command reaches CommandDispatcher. Build, test and
/// deploy share the standard rule; clean and publish have their own.
/// </summary>
public static class ArgumentValidator{
    /// <summary>
    /// At least one argument, and none of them blank.
    /// </summary>
    public static bool ValidateStandard(string[] args){
        return args.Length > 0 && ValidateClean(args);
    }

    /// <summary>
    /// Clean may be given no argument at all (it then cleans everything), but none may be blank.
    /// </summary>
    public static bool ValidateClean(string[] args){
        foreach(string arg in args){
            if(string.IsNullOrWhiteSpace(arg)){
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The standard rule, and the profile to publish is named: "--profile" followed by a value.
    /// </summary>
    public static bool ValidatePublish(string[] args){
        int index = System.Array.IndexOf(args, "--profile");
        return ValidateStandard(args) && index >= 0 && index + 1 < args.Length && !args[index + 1].StartsWith("--");
    }
}
