using Game;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The player's part of a round: aim, tap, and maybe a sideways drag held through the flight.
    /// </summary>
    public static class Round
    {
        public const float MaxSeconds = 60f;

        /// <summary>
        /// Plays one round and waits until the player is back in the cannon; false when it has not
        /// ended after MaxSeconds of game time.
        /// </summary>
        public static bool Play(GameScene scene, float angle, float? swipe)
        {
            Vector2 finger = Tap(scene, angle);
            if (swipe.HasValue)
            {
                Host.Touch(finger + new Vector2(swipe.Value, 0f));
            }
            else
            {
                Host.ClearTouch();
            }
            float end = Time.time + MaxSeconds;
            EnviromentTile tile = null;
            while (scene.Manager.gameState != GameState.EndGame && Time.time < end)
            {
                Host.Frame();
                tile = ShowTile(scene, tile);
            }
            Host.ClearTouch();
            if (scene.Manager.gameState != GameState.EndGame)
            {
                return false;
            }
            while (scene.Manager.gameState != GameState.PreGame)
            {
                Host.Frame();
            }
            return true;
        }

        /// <summary>
        /// Aims the arrow and puts the finger down in the middle of the screen for one frame: the
        /// player is fired. Returns where the finger is, still down.
        /// </summary>
        public static Vector2 Tap(GameScene scene, float angle)
        {
            scene.AimArrow.rotation = Quaternion.Euler(0f, angle, 0f);
            Vector2 finger = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
            Host.Touch(finger);
            Host.Frame();
            return finger;
        }

        /// <summary>
        /// Prints the track's tile under the player when it is another than the last one shown.
        /// </summary>
        private static EnviromentTile ShowTile(GameScene scene, EnviromentTile shown)
        {
            float z = scene.Player.GetPosition().z;
            foreach (EnviromentTile tile in scene.Enviroment.GetComponentsInChildren<EnviromentTile>())
            {
                if (tile != shown && tile.transform.position.z <= z && z < tile.transform.position.z + 200f)
                {
                    Debug.Log("[track] " + tile.name + " at " + tile.transform.position.z);
                    return tile;
                }
            }
            return shown;
        }
    }
}
