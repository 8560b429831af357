using UnityEngine;

namespace Game
{
    /// <summary>
    /// Marks the stars shown above the player when a round ends.
    /// </summary>
    public class Stars : MonoBehaviour
    {
    }
}
