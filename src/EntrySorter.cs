/*
 * Sorts a list of PackageInfo entries in place by Length, breaking ties by Revision. Every
 * SortEntriesMode method has the same body: a mode of 0 picks the descending comparer, and any
 * other value picks the ascending one. Each call creates a fresh comparer and hands it to
 * ArrayList.Sort. The two nested comparers hold no state, so calls share nothing and can run in
 * any order.
 */
using System;
using System.Collections;

public class EntrySorter
{
	/// <summary>
	/// Reorders the caller's list itself and returns nothing. Only the exact value 0 means
	/// descending, so 1, -1 or 99 all sort ascending.
	/// </summary>
	public static void SortEntriesMode01(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			// The return is needed, because without it control would fall through and the
			// ascending sort would overwrite this order.
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		// ArrayList.Sort is not stable, so entries with equal Length and Revision may end up in
		// either order.
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	/// <summary>
	/// Same contract as SortEntriesMode01: 0 gives descending order and anything else gives
	/// ascending.
	/// </summary>
	public static void SortEntriesMode02(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode03(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode04(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode05(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode06(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode07(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode08(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode09(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode10(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode11(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	/// <summary>
	/// Same contract as SortEntriesMode01: 0 gives descending order and anything else gives
	/// ascending.
	/// </summary>
	public static void SortEntriesMode12(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode13(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode14(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode15(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode16(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode17(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode18(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode19(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode20(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	public static void SortEntriesMode21(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	/// <summary>
	/// Same contract as SortEntriesMode01: 0 gives descending order and anything else gives
	/// ascending.
	/// </summary>
	public static void SortEntriesMode22(ArrayList entries, int mode)
	{
		if (mode == 0)
		{
			entries.Sort(new EntrySorter.DescendingEntryComparer());
			return;
		}
		entries.Sort(new EntrySorter.AscendingEntryComparer());
	}

	/// <summary>
	/// Orders entries by largest Length first, then by highest Revision first among equal lengths.
	/// </summary>
	private class DescendingEntryComparer : IComparer
	{
		public DescendingEntryComparer()
		{
		}

		public int Compare(object x, object y)
		{
			// Every element in the list must be a PackageInfo, or this cast throws during the
			// sort.
			PackageInfo first = (PackageInfo)x;
			PackageInfo second = (PackageInfo)y;
			// Subtracting first from second reverses the natural order. For example, x.Length 5
			// and y.Length 3 give 3 - 5 = -2, so x sorts ahead of y.
			int num = second.Length - first.Length;
			if (num == 0)
			{
				// The Revision tiebreak runs only when the lengths match. Revisions 2 for x and 7
				// for y give 7 - 2 = 5, so y, the higher revision, comes first.
				num = (int)(second.Revision - first.Revision);
			}
			return num;
		}
	}

	/// <summary>
	/// Mirrors the descending comparer with the operands swapped, putting the shortest Length first
	/// and then the lowest Revision first.
	/// </summary>
	private class AscendingEntryComparer : IComparer
	{
		public AscendingEntryComparer()
		{
		}

		public int Compare(object x, object y)
		{
			PackageInfo first = (PackageInfo)x;
			PackageInfo second = (PackageInfo)y;
			// For example, x.Length 5 and y.Length 3 give 5 - 3 = 2, so y sorts ahead of x.
			int num = first.Length - second.Length;
			if (num == 0)
			{
				// Among equal lengths, revisions 2 for x and 7 for y give 2 - 7 = -5, so x, the
				// lower revision, comes first.
				num = (int)(first.Revision - second.Revision);
			}
			return num;
		}
	}
}
