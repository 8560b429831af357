using UnityEngine;

namespace Game
{
    /// <summary>
    /// The trails behind one part of the player, one for each kind of shot.
    /// </summary>
    public class TrailController : MonoBehaviour
    {
        [SerializeField] private TrailRenderer[] trails = default;

        /// <summary>
        /// Shows the trail at index and hides the others.
        /// </summary>
        public void EnableTrail(int index)
        {
            for (int i = 0; i < trails.Length; i++)
            {
                trails[i].emitting = i == index;
            }
        }

        /// <summary>
        /// Hides and clears every trail.
        /// </summary>
        public void ResetTrailCount()
        {
            foreach (TrailRenderer trail in trails)
            {
                trail.emitting = false;
                trail.Clear();
            }
        }
    }
}
