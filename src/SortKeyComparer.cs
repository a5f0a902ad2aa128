/*
 * Orders ItemSlotSet values by ItemCount from smallest to largest. Compare is the method that
 * List.Sort and other IComparer users call. The numbered CompareSortKeys methods return the same
 * result and can be passed as Comparison delegates.
 */
using UnityEngine;
using System.Collections.Generic;

//我是排序的

public class SortKeyComparer : IComparer<ItemSlotSet>
{
    /// <summary>
    /// Returns a negative value when left holds fewer items, zero on equal counts and a positive
    /// value otherwise.
    /// </summary>
    public int CompareSortKeys01(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys02(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    /// <summary>
    /// Example: counts 3 and 5 give 3.CompareTo(5), a negative result, so the set with 3 sorts
    /// first. Equal counts return zero, and because List.Sort is not stable, such entries may swap
    /// places.
    /// </summary>
    public int Compare(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys03(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys04(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys05(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys06(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys07(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys08(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys09(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys10(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys11(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys12(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys13(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys14(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys15(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    public int CompareSortKeys16(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
    /// <summary>
    /// Only ItemCount is read, so two sets with the same count but different contents compare as
    /// equal, and a sort that needs a fixed order must add its own tie-breaker.
    /// </summary>
    public int CompareSortKeys17(ItemSlotSet left, ItemSlotSet right)
    {

        return left.ItemCount.CompareTo(right.ItemCount);
    }
}
