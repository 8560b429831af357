// Stand-in for Unity's UnityEngine.BoxCollider: a box along the world axes (boxes do not turn).
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        internal override void GetBox(out Vector3 min, out Vector3 max)
        {
            Vector3 middle = transform.position + center;
            min = middle - size * 0.5f;
            max = middle + size * 0.5f;
        }
    }
}
