/*
 * Streams environment tiles along the z axis in region order, drawing them from object pools.
 * Activate pools the start tiles and every region tile prefab, collects the cannon particle
 * systems, places the opening tiles and turns on high detail for the first few. Each
 * EnviromentTile registers itself on creation and enqueues itself on reuse, and calls CallNextTile
 * when the player passes it. Each pass upgrades the oldest waiting tile, despawns the oldest tile
 * behind the player and places the next tile one tileSize further on. Reset rewinds the position
 * and region cursor and rebuilds the opening stretch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class EnviromentController : MonoBehaviour, DallaVo.IDebugLogType
    {
        [SerializeField] bool levelUnlockingSystem;
        [SerializeField] Vector3 startPos;
        [SerializeField] GameObject[] startTiles;
        [SerializeField] float startTilesLength;
        [SerializeField] float highDetailLength;
        [SerializeField] int despawnLength;
        
        
        /// <summary>
        /// Every tile ever created under this controller, filled by EnviromentTile.OnCreate; Reset
        /// and the pull back walk this list.
        /// </summary>
        List<EnviromentTile> enviromentTiles = new List<EnviromentTile>();
        /// <summary>
        /// Placed tiles still waiting for high detail, oldest at the front.
        /// </summary>
        Queue<EnviromentTile> highDetailQueue = new Queue<EnviromentTile>();
        /// <summary>
        /// Placed tiles, oldest first; once the count passes despawnLength the oldest is reset back
        /// into its pool.
        /// </summary>
        Queue<EnviromentTile> tilesBehindPlayer = new Queue<EnviromentTile>();

        EnviromentRegions enviromentRegions;
        
        /// <summary>
        /// Each tile advances the spawn position by 200 on z, the same as tileLength.
        /// </summary>
        Vector3 tileSize = new Vector3(0f, 0f, 200f);
        Vector3 nextPos = new Vector3(0f, 0f, 0f);
        
        public IncrementalGameManager gameManager { get; set; }
        const float tileLength = 200f;
        int currentSection = 0;
        int currentTile = 0;

     
        /// <summary>
        /// Starts at 1 and is refreshed only in PlayCannonAnim; with levelUnlockingSystem on it
        /// decides whether CallNextTile may enter the next region.
        /// </summary>
        int playerLevel = 1;

        List<ParticleSystem> cannonAnims;

        // Use this for initialization
        public void Activate()
        {
            nextPos = startPos;
            enviromentRegions = GetComponent<EnviromentRegions>();
            for (int i = 0; i < startTiles.Length; i++)
            {
                // A pool of one is enough for start tiles because each is placed once per run.
                PoolManager.poolManager.CreatePool(startTiles[i], 1, transform);
                PoolManager.poolManager.ReuseObject(startTiles[i], nextPos, Vector3.zero);
                nextPos += tileSize;
            }

            for (int i = 0; i < enviromentRegions.Regions.Length; i++)
            {
                for(int j = 0; j < enviromentRegions.Regions[i].tiles.Length; j++)
                {
                    // Region tiles get two instances each, since a region can repeat while its
                    // earlier copies are still in use.
                    PoolManager.poolManager.CreatePool(enviromentRegions.Regions[i].tiles[j].prefabTile, 2, transform);
                }
                  
            }

            cannonAnims = new List<ParticleSystem>();
            foreach(Cannon c in GetComponentsInChildren<Cannon>(true))
            {
                ParticleSystem ps = c.GetComponentInChildren<ParticleSystem>();
                if (ps != null)
                {
                    cannonAnims.Add(ps);
                }
            }

            // The bound is a float, so a fractional value rounds up: startTilesLength 3.5 runs i =
            // 0 to 3 and places four tiles.
            for (int i = 0; i < startTilesLength; i++)
            {
                CallNextTile(false);
            }


            // The queue must by now hold at least highDetailLength tiles, or Peek throws
            // InvalidOperationException.
            for (int i = 0; i < highDetailLength; i++)
            {
                highDetailQueue.Peek().EnableHighDetail(true);
                highDetailQueue.Dequeue();                
            }
          

        }

        public Sprite[] GetLevelSprites()
        {
            List<Sprite> sprites = new List<Sprite>();

            for (int i = 0; i < enviromentRegions.Regions.Length; i++)
            {
                // Regions without an icon are skipped, so an index in the returned array need not
                // match the region index.
                if (enviromentRegions.Regions[i].levelIcon != null)
                    sprites.Add(enviromentRegions.Regions[i].levelIcon);
            }

            return sprites.ToArray();
        }

        public string[] GetLevelUpTexts()
        {
            List<string> texts = new List<string>();

            for (int i = 0; i < enviromentRegions.Regions.Length; i++)
            {
                // Only null is filtered out, so empty texts still take a slot.
                if (enviromentRegions.Regions[i].levelUpText != null)
                    texts.Add(enviromentRegions.Regions[i].levelUpText);
            }

            return texts.ToArray();
        }

        public void PlayCannonAnim()
        {
            for(int i = 0; i< cannonAnims.Count; i ++)
            {
                // Clear before Play makes each particle system restart from empty rather than
                // adding to particles still alive.
                cannonAnims[i].Clear();
                cannonAnims[i].Play();
            }

            // The level read here only affects the region choice in later CallNextTile calls.
            playerLevel = gameManager.MetaGameManager.GetPlayerLevel();
        }

        public void AddToEnviromentTilesList(EnviromentTile eTile)
        {
            enviromentTiles.Add(eTile);
        }

        public void AddToActiveTilesList(EnviromentTile eTile)
        {
            tilesBehindPlayer.Enqueue(eTile);
            highDetailQueue.Enqueue(eTile);
            
        }

        /// <summary>
        /// Places the tile at the region cursor, then advances it. Example: region 0 has 3 tiles;
        /// after tiles 0, 1 and 2 the cursor looks at region 1. With the unlocking system on and
        /// playerLevel below region 1's levelUnlock it stays in region 0 and repeats it from tile
        /// 0. After the last region it wraps to region 0 without the unlocking system, and repeats
        /// the last region with it.
        /// </summary>
        public void CallNextTile(bool enableHighDetail)
        {
            if (enableHighDetail)
            {
                highDetailQueue.Peek().EnableHighDetail(true);
                highDetailQueue.Dequeue();
            }

            // With despawnLength 5, the sixth queued tile causes the oldest to be reset.
            if(tilesBehindPlayer.Count > despawnLength)
            {
                tilesBehindPlayer.Peek().Reset();
                tilesBehindPlayer.Dequeue();                
            }

            PoolManager.poolManager.ReuseObject(enviromentRegions.Regions[currentSection].tiles[currentTile].prefabTile, nextPos, Vector3.zero);
            if (enviromentRegions.Regions[currentSection].tiles.Length > currentTile + 1)
            {
                currentTile++;
            }
            else
            {
                if (enviromentRegions.Regions.Length > currentSection + 1)
                {
                    
                    if (levelUnlockingSystem)
                    {
                        if(playerLevel >= enviromentRegions.Regions[currentSection+ 1].levelUnlock)
                        {
                            currentSection++;
                        }
                    }
                    else
                    {
                        currentSection++;
                    }
                    
                }               
                else
                {
                    if (!levelUnlockingSystem)
                    {
                        currentSection = 0;
                    }
                }

                currentTile = 0;
            }
            nextPos += tileSize;
        }

        /// <summary>
        /// Moves every registered tile, active or not, back by pullBackAmmount on z; nextPos is
        /// left as it is.
        /// </summary>
        void PullBackTilesToOrigin()
        {
            for (int i = 0; i < enviromentTiles.Count; i++)
            {
                enviromentTiles[i].transform.position += Vector3.back * MiniGameData.pullBackAmmount;
            }
        }

        public void Reset()
        {
            // The position and cursor must be rewound before ResetTiles, which places tiles
            // starting from nextPos.
            nextPos = startPos;
            currentSection = 0;
            currentTile = 0;
            ResetTiles();
        }

        void ResetTiles()
        {
            for (int i = 0; i < enviromentTiles.Count; i ++)
            {
                enviromentTiles[i].Reset();
            }


            // Both queues are cleared after the tiles are reset, so the tiles placed next enter
            // empty queues.
            highDetailQueue.Clear();
            tilesBehindPlayer.Clear();

            // No CreatePool here; the pools made in Activate are reused.
            for (int i = 0; i < startTiles.Length; i++)
            {                
                PoolManager.poolManager.ReuseObject(startTiles[i], nextPos, Vector3.zero);
                nextPos += tileSize;
            }

            for (int i = 0; i < startTilesLength; i++)
            {
                CallNextTile(false);
            }
            
            for (int i = 0; i < highDetailLength; i++)
            {
                highDetailQueue.Peek().EnableHighDetail(true);
                highDetailQueue.Dequeue();
            }
        }
    }
}
