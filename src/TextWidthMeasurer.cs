/*
 * Estimates how wide a string renders in a UI Text by measuring each character alone with the
 * Text's layout generator and summing the widths, so kerning between characters is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextWidthMeasurer
{
	private static float MeasureCharWidth(Text text, char character)
	{
		TextGenerator cachedTextGeneratorForLayout = text.cachedTextGeneratorForLayout;
		TextGenerationSettings generationSettings = text.GetGenerationSettings(Vector2.zero);
		return cachedTextGeneratorForLayout.GetPreferredWidth(character.ToString() ?? "", generationSettings);
	}

	public static float MeasureStringWidthG(Text text, string value)
	{
		float num = 0f;
		for (int i = 0; i < value.Length; i++)
		{
			num += TextWidthMeasurer.MeasureCharWidth(text, value[i]);
		}
		return num;
	}
}
