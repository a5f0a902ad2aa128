/*
 * Splits a config string on one fixed character and returns either the raw pieces, only the last
 * piece, or the first two pieces parsed as ints. Parsed values go into a new fixed-length int
 * array, with every unused slot left at zero. The methods hold no state, so each call stands
 * alone. Convert.ChangeType to int throws on non-numeric text, and a field with no delimiter has
 * no second piece, so indexing it throws; pieces after the second are ignored.
 */
using System;
using UnityEngine;

public class StringFieldParser
{
	public static int[] ParseSeparatorIntPair(string value)
	{
		string[] array = value.Split(new char[1] { '\uffba' });
		int num = (int)Convert.ChangeType(array[0], typeof(int));
		int num2 = (int)Convert.ChangeType(array[1], typeof(int));
		// The first number lands in slot 0 and the second in slot 1, so "4x9" with this delimiter
		// gives {4,9,0,0,0}.
		int[] result = new int[5] { num, 0, 0, 0, 0 };
		result[1] = num2;
		return result;
	}

	public static int[] ParseEIntArray(string value)
	{
		string[] array = value.Split(new char[1] { 'e' });
		int num = (int)Convert.ChangeType(array[1], typeof(int));
		int num2 = (int)Convert.ChangeType(array[0], typeof(int));
		// Result is {first, second, 0, 0, 0, 0, 0, 0}. Any 'e' in the text splits it, so a field of
		// exactly two numbers is expected.
		int[] result = new int[8] { 0, num, 0, 0, 0, 0, 0, 0 };
		result[0] = num2;
		return result;
	}

	public static string[] SplitByZ(string value)
	{
		// Like the other Split wrappers, adjacent or trailing delimiters produce empty strings
		// rather than being dropped, so "azbz" gives {"a","b",""}.
		return value.Split(new char[1] { 'z' });
	}

	public static string[] SplitByDelimiterC(string value)
	{
		return value.Split(new char[1] { '\uffc0' });
	}

	public static int[] ParseGIntPair(string value)
	{
		string[] array = value.Split(new char[1] { 'g' });
		int num = (int)Convert.ChangeType(array[1], typeof(int));
		int num2 = (int)Convert.ChangeType(array[0], typeof(int));
		// Result is {first, second, 0, 0, 0}. "3g8" gives {3,8,0,0,0}.
		int[] result = new int[5] { 0, num, 0, 0, 0 };
		result[0] = num2;
		return result;
	}

	public static string TakeLastNameField(string text, char separator = '_')
	{
		// "a_b_c" gives "c". Text with no separator returns whole as the single piece, and a
		// trailing separator yields "".
		string[] array = text.Split(new char[1] { separator });
		if (array.Length != 0)
		{
			return array[array.Length - 1];
		}
		Debug.Log("name");
		return null;
	}

	public static int[] ParseBackslashIntPair(string value)
	{
		string[] array = value.Split(new char[1] { '\\' });
		int num = (int)Convert.ChangeType(array[0], typeof(int));
		int num2 = (int)Convert.ChangeType(array[1], typeof(int));
		// The order is swapped here, so the second number goes first: "3\\8" gives {8,3,0,0,0}.
		int[] result = new int[5] { 0, num, 0, 0, 0 };
		result[0] = num2;
		return result;
	}

	public static string TakeLastEmptyField(string text, char separator = '_')
	{
		string[] array = text.Split(new char[1] { separator });
		if (array.Length != 0)
		{
			return array[array.Length - 1];
		}
		Debug.Log("");
		return null;
	}

	public static string[] SplitByUnderscore(string value)
	{
		return value.Split(new char[1] { '_' });
	}

	public static string TakeLastIdentifierField(string text, char separator = '_')
	{
		string[] array = text.Split(new char[1] { separator });
		if (array.Length != 0)
		{
			return array[array.Length - 1];
		}
		Debug.Log("语句中无此标识");
		return null;
	}

	public static int[] ParseGreaterIntPair(string value)
	{
		string[] array = value.Split(new char[1] { '>' });
		int num = (int)Convert.ChangeType(array[1], typeof(int));
		int num2 = (int)Convert.ChangeType(array[0], typeof(int));
		// This is the only two-slot pair that reverses order: "3>8" gives {8,3}.
		return new int[2] { num, num2 };
	}

	public static string[] SplitByDelimiterL(string value)
	{
		return value.Split(new char[1] { '\uff9b' });
	}

	public static int[] ParseCaretIntTriple(string value)
	{
		string[] array = value.Split(new char[1] { '^' });
		int num = (int)Convert.ChangeType(array[0], typeof(int));
		int num2 = (int)Convert.ChangeType(array[1], typeof(int));
		// The two numbers are swapped and the third slot stays zero: "3^8" gives {8,3,0}.
		int[] result = new int[3] { 0, num, 0 };
		result[0] = num2;
		return result;
	}

	public static string TakeLastPropertyNameField(string text, char separator = '_')
	{
		string[] array = text.Split(new char[1] { separator });
		if (array.Length != 0)
		{
			return array[array.Length - 1];
		}
		Debug.Log("Error ! 配表列属性名存在空");
		return null;
	}

	public static string[] SplitByDelimiterS(string value)
	{
		return value.Split(new char[1] { '\uffed' });
	}

	public static int[] ParseRecordSeparatorIntPair(string value)
	{
		string[] array = value.Split(new char[1] { '\u001e' });
		int num = (int)Convert.ChangeType(array[1], typeof(int));
		int num2 = (int)Convert.ChangeType(array[0], typeof(int));
		// The first number goes in slot 0 and the second in slot 1 of a four-slot array, so "5" +
		// delimiter + "2" gives {5,2,0,0}.
		int[] result = new int[4] { 0, num, 0, 0 };
		result[0] = num2;
		return result;
	}

	public static string[] SplitByBraceOpen(string value)
	{
		return value.Split(new char[1] { '{' });
	}

	public static string[] SplitByBracket(string value)
	{
		return value.Split(new char[1] { '[' });
	}

	public static string[] SplitByPercent(string value)
	{
		return value.Split(new char[1] { '%' });
	}

	public static string[] SplitByDollar(string value)
	{
		return value.Split(new char[1] { '$' });
	}

	public static int[] ParseUnderscoreIntPair(string value)
	{
		string[] array = value.Split(new char[1] { '_' });
		int num = (int)Convert.ChangeType(array[0], typeof(int));
		int num2 = (int)Convert.ChangeType(array[1], typeof(int));
		// Unlike the other pairs, there is no zero padding: "6_7" gives exactly {6,7}.
		return new int[2] { num, num2 };
	}
}
