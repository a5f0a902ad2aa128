/*
 * Holds the modifiers that AbilityCtrl.OnEquipAbilityInit collects from an ability's entries. The
 * three multipliers default to 1; other fields default to zero or null.
 */
using UnityEngine;

public class AbilityStats
    {
        public int jumpRatio;

        public int rockRatio;
        public int DNGMLLBJFFN => rockRatio;

        public int[] lengthRatio;

        public float rarePro;
        public float LHHOENAOCHO => rarePro;

        public float heartTimeShorten;
        public float CEOODEICAHJ => heartTimeShorten;

        public float boxRatio = 1f;

        public float taskRatio = 1f;

        public float goldMultiple = 1f;
    }
