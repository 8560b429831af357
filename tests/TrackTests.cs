using System.Collections.Generic;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class TrackTests
    {
        /// <summary>
        /// The harbour, the second region, opens at level 2, which a score of 2000 reaches.
        /// </summary>
        [Theory]
        [InlineData(1999, "Beach")]
        [InlineData(2000, "Harbour")]
        public void TrackGrowsAheadRecyclesBehindAndEntersTheNextRegionAtItsLevel(int score, string region)
        {
            using Play play = new Play();
            // In the cannon the player is in the start tile, which has placed one tile ahead.
            string start = "StartTile -100*, BeachTileA 100*, BeachTileB 300*, BeachTileC 500, BeachTileA 700";
            Assert.Equal(start, Tiles(play));
            play.Scene.Manager.MetaGameManager.RecordPlay(0, score);

            play.Launch(2f);
            Assert.True(play.RunUntil(() => play.Scene.Player.GetPosition().z > 710f));
            // The player's tile and four ahead, the nearest three with detail; the passed are reset.
            Assert.Equal("BeachTileA 700*, BeachTileB 900*, BeachTileC 1100*, " + region + "TileA 1300, " + region + "TileB 1500", Tiles(play));
            Assert.True(play.RunUntil(() => play.Scene.Player.GetPosition().z > 2110f));
            Assert.Equal(region + "TileB 2100*, " + region + "TileC 2300*, " + region + "TileA 2500*, " + region + "TileB 2700, " + region + "TileC 2900", Tiles(play));
            // One start tile and two of each of the six region tiles, reused as the player goes on.
            Assert.Equal(13, play.Scene.Enviroment.GetComponentsInChildren<EnviromentTile>(true).Length);

            Assert.True(play.RunUntil(() => play.Scene.Manager.gameState == GameState.PreGame));
            Host.Frame();
            Assert.Equal(start.Replace("BeachTileA 700", region + "TileA 700"), Tiles(play));
        }

        [Fact]
        public void PoolReusesInTurnHandsOutAddedInstancesFirstAndDisablesAll()
        {
            using Play play = new Play();
            GameObject prefab = new GameObject("Crate");
            prefab.AddComponent<PooledObject>();
            Host.Prefab(prefab);
            Transform parent = new GameObject("Crates").transform;
            PoolManager pool = PoolManager.poolManager;

            pool.CreatePool(prefab, 2, parent);
            for (int z = 1; z <= 3; z++)
            {
                pool.ReuseObject(prefab, new Vector3(0f, 0f, z), Vector3.zero);
            }
            pool.IncreasePool(prefab, 1, parent);
            pool.ReuseObject(prefab, new Vector3(0f, 0f, 4f), Vector3.zero);
            Assert.Equal("3 2 4", Positions(parent));

            pool.DisableObjects(prefab);
            Assert.Empty(parent.GetComponentsInChildren<PooledObject>());
            pool.ReuseObject(prefab, new Vector3(0f, 0f, 5f), Vector3.zero);
            Assert.Equal("3 5 4", Positions(parent));
            Assert.Single(parent.GetComponentsInChildren<PooledObject>());
        }

        [Fact]
        public void UiReuseSetsTheAnchoredPositionAndTintsEveryImage()
        {
            using Play play = new Play();
            GameObject prefab = new GameObject("Marker");
            prefab.AddComponent<RectTransform>();
            prefab.AddComponent<PooledObject>();
            prefab.AddComponent<Image>();
            GameObject icon = new GameObject("Icon");
            icon.transform.SetParent(prefab.transform);
            icon.AddComponent<Image>();
            Host.Prefab(prefab);
            Transform parent = new GameObject("Markers").transform;

            PoolManager.poolManager.CreatePool(prefab, 1, parent);
            PoolManager.poolManager.ReuseObject(prefab, new Vector2(40f, -20f), Vector3.zero, new Color(1f, 0f, 0f));

            RectTransform marker = parent.GetComponentInChildren<RectTransform>();
            Assert.Equal(new Vector2(40f, -20f), marker.anchoredPosition);
            Image[] images = marker.GetComponentsInChildren<Image>();
            Assert.Equal(2, images.Length);
            Assert.All(images, image => Assert.Equal(new Color(1f, 0f, 0f), image.color));
        }

        /// <summary>
        /// The z of each pooled instance, active or not, in the order they were made.
        /// </summary>
        private static string Positions(Transform parent)
        {
            return string.Join(" ", System.Array.ConvertAll(parent.GetComponentsInChildren<PooledObject>(true), pooled => pooled.transform.position.z.ToString()));
        }

        /// <summary>
        /// The active tiles in order along the track, each with its z and a star when its detail
        /// shows.
        /// </summary>
        private static string Tiles(Play play)
        {
            List<EnviromentTile> tiles = new List<EnviromentTile>(play.Scene.Enviroment.GetComponentsInChildren<EnviromentTile>());
            tiles.Sort((a, b) => a.transform.position.z.CompareTo(b.transform.position.z));
            return string.Join(", ", tiles.ConvertAll(tile => tile.name.Replace("(Clone)", string.Empty) + " " + tile.transform.position.z
                + (tile.GetComponentsInChildren<MeshRenderer>().Length > 0 ? "*" : string.Empty)));
        }
    }
}
