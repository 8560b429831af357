using UnityEngine;

namespace Game
{
    /// <summary>
    /// Predicts the ballistic path from this object's position and keeps it in a line.
    /// </summary>
    public class Trajectory : MonoBehaviour
    {
        [SerializeField] private LineRenderer lineRenderer = default;

        [SerializeField] private int maxSegments = 200;

        [SerializeField] private float secondsPerSegment = 0.1f;

        [SerializeField] private float groundHeight = 0f;

        public LineRenderer sightLine { get { return lineRenderer; } }

        /// <summary>
        /// The number of points of the last predicted path.
        /// </summary>
        public int activeSegments { get; private set; }

        /// <summary>
        /// Fills the line with the path under gravity, one point a segment, up to the first point
        /// at ground height.
        /// </summary>
        public void simulatePath(Vector3 velocity)
        {
            Vector3 start = transform.position;
            lineRenderer.positionCount = maxSegments;
            activeSegments = 0;
            while (activeSegments < maxSegments)
            {
                float time = activeSegments * secondsPerSegment;
                Vector3 point = start + velocity * time + Physics.gravity * (0.5f * time * time);
                lineRenderer.SetPosition(activeSegments++, point);
                if (point.y <= groundHeight && time > 0f)
                {
                    break;
                }
            }
            lineRenderer.positionCount = activeSegments;
        }

        /// <summary>
        /// The point at fraction t (0 to 1) of the path, between its segment points.
        /// </summary>
        public Vector3 GetPosition(float t)
        {
            float index = Mathf.Clamp01(t) * (activeSegments - 1);
            int first = Mathf.FloorToInt(index);
            if (first >= activeSegments - 1)
            {
                return lineRenderer.GetPosition(activeSegments - 1);
            }
            return Vector3.Lerp(lineRenderer.GetPosition(first), lineRenderer.GetPosition(first + 1), index - first);
        }
    }
}
