/*
 * Holds one reel symbol's sprites, win animation prefab and wild-substitution flag, filled either
 * by Unity serialization or by one of two constructors.
 */
using UnityEngine;

namespace Mirelix
{
    /// <summary>
    /// Lets Unity save these public fields and show them in the Inspector.
    /// </summary>
    [System.Serializable]
    public class SlotIcon
    {
        public Sprite iconSprite;
        public Sprite addIconSprite;         // additional icon for prefab if iconSprite===null  
        public GameObject winPrefab;         // win animation prefab 
        public bool useWildSubstitute = true;// if false- this element can not be used for wild substitute

        /// <summary>
        /// Leaves winPrefab null and useWildSubstitute at its field default of true.
        /// </summary>
        public SlotIcon(Sprite iconSprite, Sprite addIconSprite)
        {
            this.iconSprite = iconSprite;
            this.addIconSprite = addIconSprite;
        }

        public SlotIcon(Sprite iconSprite, Sprite addIconSprite, GameObject winPrefab, bool useWildSubstitute)
        {
            this.iconSprite = iconSprite;
            this.addIconSprite = addIconSprite;
            this.winPrefab = winPrefab;
            this.useWildSubstitute = useWildSubstitute;
        }
    }
}
