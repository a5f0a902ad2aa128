/*
 * Supplies static random helpers built on UnityEngine.Random: a percent-chance test and a weighted
 * id pick using running totals. Two extra static methods forward to them unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChanceRoller
{
    public static bool RollChance(float chance)
    {
        bool success = false;

        float roll = UnityEngine.Random.Range(0f, 100f);
        // Chance is read on a 0–100 scale, so 30 succeeds when the roll is at most 30.
        if (chance >= roll)
        {
            success = true;
        }

        return success;
    }
    public static int PickWeightedId(List<IdValuePair> weights)
    {
        int pickedId = 0;
        float total = 0f;

        List<IdValuePair> cumulative = new List<IdValuePair>();
        for (int i = 0; i < weights.Count; i++)
        {
            // Zero weights are skipped, so weights A:2, B:0, C:3 give running totals A:2, C:5.
            if (weights[i].Value != 0f)
            {
                total += weights[i].Value;
                IdValuePair entry = new IdValuePair
                {
                    Id = weights[i].Id,
                    Value = total
                };
                cumulative.Add(entry);
            }
        }

        float roll = UnityEngine.Random.Range(0f, total);
        for (int j = 0; j < cumulative.Count; j++)
        {
            // With totals A:2, C:5, a roll of 3.1 picks C.
            if (roll < cumulative[j].Value)
            {
                pickedId = cumulative[j].Id;
                return pickedId;
            }
        }

        // Id 0 is returned when nothing matches, such as for an empty or all-zero list.
        return pickedId;
    }

    /// <summary>
    /// Other names callers use for RollChance and PickWeightedId.
    /// </summary>
    public static int GPEEGNGAKFP(List<IdValuePair> weights) => PickWeightedId(weights);
    public static bool MHEPOKNEIKK(float chance) => RollChance(chance);

    public ChanceRoller()
    {
    }

}
