// Stand-in for Malee's ReorderableList package: ReorderableArray, a serialized list that the
// editor can reorder.
using System.Collections.Generic;
using UnityEngine;

namespace Malee
{
    public class ReorderableArray<T>
    {
        [SerializeField]
        private List<T> array = new List<T>();

        public int Length { get { return array.Count; } }

        public T this[int index]
        {
            get { return array[index]; }
        }
    }
}
