using UnityEngine;

namespace Game
{
    /// <summary>
    /// A balloon placed on the player's predicted path.
    /// </summary>
    public class Balloon : MonoBehaviour
    {
        public void Activate()
        {
            gameObject.SetActive(true);
        }

        public void Deactivate()
        {
            gameObject.SetActive(false);
        }
    }
}
