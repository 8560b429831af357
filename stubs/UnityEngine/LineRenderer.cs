// Stand-in for Unity's UnityEngine.LineRenderer: the points of a drawn line; nothing is drawn.
using System;

namespace UnityEngine
{
    public class LineRenderer : Component
    {
        private Vector3[] points = new Vector3[0];

        public int positionCount
        {
            get { return points.Length; }
            set { Array.Resize(ref points, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            points[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return points[index];
        }
    }
}
