using UnityEngine;
using Malee;


/// <summary>
/// This script handles the list of environment tiles. 
/// Tiles are divided into regions.
/// Regions can unlock levels
/// </summary>
public class EnviromentRegions : MonoBehaviour
{    
    /// <summary>
    ///  A region that has tiles. <see cref="TileCustomDrawer"/>
    /// </summary>
    [System.Serializable]
    public class Region
    {
        [Reorderable]
        public TileList tiles;
        public Sprite levelIcon;
        public string levelUpText;
        /// <summary>
        /// This is the player level needed to go into this region, and it is only checked when
        /// levelUnlockingSystem is on.
        /// </summary>
        public int levelUnlock;
        
    }

    [System.Serializable]
    public class NestedChild
    {
        public float myValue;
    }

    [System.Serializable]
    public class TileCustomDrawer
    {
        public GameObject prefabTile;
        public Sprite test;                
    }

    [System.Serializable] public class RegionList : ReorderableArray<Region> { }
    [System.Serializable] public class TileList : ReorderableArray<TileCustomDrawer> { }

    [Reorderable(null,"Region",null)]
    public RegionList Regions;
}
