/*
 * Forwards each ragdoll segment's collisions to its RagdollRigidbody; enter events from layer 13
 * are dropped, while stay events all pass.
 */
using UnityEngine;

namespace Game
{
    public class RagdollSegment : MonoBehaviour
    {
        public RagdollRigidbody ragdoll { get; set; }

        void OnCollisionEnter(Collision collision)
        {
            if (collision.gameObject.layer != 13)
            {
                ragdoll.GetCollisionEnter(collision);
            }
        }

        void OnCollisionStay(Collision collision)
        {
            ragdoll.GetCollisionStay();
        }
    }
}
