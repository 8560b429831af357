// Stand-in for Unity's UnityEngine.Collision: what a solid contact tells each side.
namespace UnityEngine
{
    public class Collision
    {
        internal Collision(Collider other)
        {
            collider = other;
        }

        public Collider collider { get; }

        public GameObject gameObject { get { return collider.gameObject; } }
    }
}
