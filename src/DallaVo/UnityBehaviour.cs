using UnityEngine;

namespace DallaVo
{
    /// <summary>
    /// MonoBehaviour whose Awake is public and virtual, so derived components extend it with an
    /// override that calls base.Awake().
    /// </summary>
    public class UnityBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Empty here; derived components add their own set-up.
        /// </summary>
        public virtual void Awake()
        {
        }
    }
}
