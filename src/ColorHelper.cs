/*
 * Converts HTML color strings and 0-255 channel values into Unity Color values.
 */
using UnityEngine;
public class ColorHelper {
    public static Color ParseHtmlColor(string value) {
        Color a;
        ColorUtility.TryParseHtmlString("" + value, out a);
        return a;
    }
    public static Color ParseHashColor(string value) {
        Color a;
        // Prepends the hash, so bare hex like FF8800 parses.
        ColorUtility.TryParseHtmlString("#" + value, out a);
        return a;
    }
    public static Color NormalizeRgbaColor(int r,int g,int b,int alpha = 255) {
        // Dividing by 255f maps 255 to 1.0.
        return new Color(r / 255f, g / 255f, b / 255f, alpha / 255f);
    }
}
