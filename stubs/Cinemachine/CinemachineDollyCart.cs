// Stand-in for Cinemachine's CinemachineDollyCart: a cart's place along its dolly track; the
// camera itself is not simulated.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineDollyCart : MonoBehaviour
    {
        public float m_Position;
    }
}
