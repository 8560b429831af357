using UnityEngine;

namespace Game
{
    /// <summary>
    /// Hooks for pooled objects. OnCreate runs once when the pool is filled, and OnReUse runs after
    /// each reactivation.
    /// </summary>
    public class PooledObject : MonoBehaviour
    {
        // for new spawned objects
        public virtual void OnCreate()
        {

        }

        // for pooled objects
        public virtual void OnReUse()
        {

        }
    }
}
