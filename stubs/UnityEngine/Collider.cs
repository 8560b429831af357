// Stand-in for Unity's UnityEngine.Collider: a shape that Physics tests for overlaps.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }

        /// <summary>
        /// The body on this object or the nearest parent; it moves the collider and gets its
        /// messages too.
        /// </summary>
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

        internal virtual void GetBox(out Vector3 min, out Vector3 max)
        {
            min = max = transform.position;
        }
    }
}
