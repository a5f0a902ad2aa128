/*
 * Orders ItemSlotSet values by ItemIdB, then ItemLevel, then ItemCount, each descending, with
 * ascending ItemIdA breaking any remaining ties.
 */
using System.Collections;
using System.Collections.Generic;

public class RecordKeyComparer:IComparer<ItemSlotSet>{
	public int Compare(ItemSlotSet first,ItemSlotSet second){
		if(first.ItemIdB.CompareTo(second.ItemIdB)!=0){
			return second.ItemIdB.CompareTo(first.ItemIdB);
		}
		if(first.ItemLevel.CompareTo(second.ItemLevel)!=0){
			return second.ItemLevel.CompareTo(first.ItemLevel);
		}
		if(first.ItemCount.CompareTo(second.ItemCount)!=0){
			return second.ItemCount.CompareTo(first.ItemCount);
		}
		// Only this last key runs ascending, so ItemIdA 3 sorts before 7.
		return first.ItemIdA.CompareTo(second.ItemIdA);
	}
}
