using UnityEngine;

namespace Game
{
    /// <summary>
    /// A gem along the flight path.
    /// </summary>
    public class Gem : MonoBehaviour
    {
        /// <summary>
        /// Takes the gem off the track.
        /// </summary>
        public void Collect()
        {
            gameObject.SetActive(false);
        }
    }
}
