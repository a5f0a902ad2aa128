using System.Collections.Generic;

/// <summary>
/// Turns a command's argument list into named values for CommandDispatcher: "--name value" gives
/// name = value, an option with no value after it gives name = "true", and a bare value is kept
/// under its position in the list.
/// </summary>
public static class ArgumentParser{
    public static Dictionary<string, string> Parse(List<string> args){
        Dictionary<string, string> values = new Dictionary<string, string>();
        for(int i = 0; i < args.Count; i++){
            if(!args[i].StartsWith("--")){
                values[i.ToString()] = args[i];
            }else if(i + 1 < args.Count && !args[i + 1].StartsWith("--")){
                values[args[i].Substring(2)] = args[++i];
            }else{
                values[args[i].Substring(2)] = "true";
            }
        }
        return values;
    }
}
