using UnityEngine;

namespace Game
{
    /// <summary>
    /// Marks a cannon on the track; the ParticleSystem below it plays when the player is fired.
    /// </summary>
    public class Cannon : MonoBehaviour
    {
    }
}
