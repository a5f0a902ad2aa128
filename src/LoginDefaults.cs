/*
 * Static login state shared process-wide: empty credentials, login type zero, and a fixed
 * DefaultCode.
 */
using UnityEngine;

public class LoginDefaults
{
    public static string SavedUserName = "";
    public static string SavedPassword = "";
    public static byte SavedLoginType = 0;
    public static string SavedToken = "";

    public static string DefaultCode = "775775";
}
