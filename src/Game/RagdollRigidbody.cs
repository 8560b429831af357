/*
 * Holds the ragdoll's rigidbodies and switches the player between an animator-driven pose and free
 * physics. DoAwake, called from PlayerController.Awake, collects every rigidbody under the first
 * child and tags each with a RagdollSegment that reports collisions back. It also makes all of
 * them kinematic. ActivateRagdoll hands the animated body's velocity to the ragdoll and
 * ActivateAnimator returns control to the animator. Combo forces weaken with each use until Reset.
 */
using System.Collections;
using DallaVo;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Mananges the secondary Rigidbody system, which is a ragdoll representing player
    /// </summary>
    public class RagdollRigidbody : MonoBehaviour
    {
        [SerializeField]
        private PlayerController _playerController;

        public PlayerController playerController
        {
            get { return _playerController; }
        }

        public Rigidbody[] ragdollRigidbodies { get; private set; }

        public Rigidbody baseRigidbody { get; private set; }

        [SerializeField]
        private Rigidbody animRigidbody;

        private const string resetAnimTriggerKey = "reset";
        private const string fallAnimTriggerKey = "falling";

        [SerializeField] private float depenetrationVelocity = 5.0f;

        public State currentState = State.anim;

        private Animator animator;

        /// <summary>
        /// Multiplier on combo impulses; it drops by launchDecay each combo down to minLaunch, and
        /// Reset restores it to 1.
        /// </summary>
        private float launchDamp = 1.0f;
        private float comboDelay = 0.2f;
        private float launchDecay = 0.1f;
        private float minLaunch = 0.5f;
        private float lastComboTime = 0;
    
        private void Activate()
        {
            // Needs at least one child and includes inactive bodies; the first body found becomes
            // baseRigidbody, which drives distance and the camera.
            ragdollRigidbodies = transform.GetChild(0).GetComponentsInChildren<Rigidbody>(true);
            animator = GetComponentInChildren<Animator>();
            for (int i = 0; i < ragdollRigidbodies.Length; i++)
            {
                Rigidbody rb = ragdollRigidbodies[i];
                // Caps how fast overlapping segments are pushed apart.
                rb.maxDepenetrationVelocity = depenetrationVelocity;
                RagdollSegment ragdollSegment = ragdollRigidbodies[i].gameObject.AddComponent<RagdollSegment>();
                ragdollSegment.ragdoll = this;
            }
            baseRigidbody = ragdollRigidbodies[0];
            SetKinematic(true);
        }

        public void DoAwake()
        {
            Activate();
        }

        public void Reset()
        {
            launchDamp = 1.0f;
        }

        public void DoBounce() {
            for (int i = ragdollRigidbodies.Length - 1; i >= 0; i--) {
                Rigidbody rb = ragdollRigidbodies[i];
                // Flips the vertical velocity of every segment.
                rb.velocity = new Vector3(rb.velocity.x, -rb.velocity.y, rb.velocity.z);
            }
        }

        public void DoComboForce(Vector3 force) {
            // Runs at most once per 0.2 s. Successive combos use 1.0, 0.9, 0.8, 0.7, 0.6 and then
            // 0.5 from the sixth onward.
            if (Time.time > lastComboTime + comboDelay) {
                DoForce(force * launchDamp);
                launchDamp = Mathf.Max(launchDamp - launchDecay, minLaunch);
                playerController.DoComboToast();
                lastComboTime = Time.time;
                HapticFeedback.ImpactVibrate(HapticFeedback.ImpactStyle.Heavy);
            }
        }

        public void ActivateRagdoll()
        {
            SetKinematic(false);

            foreach (Rigidbody rb in ragdollRigidbodies)
            {
                // Adds the animated body's velocity to each segment, so the ragdoll carries on
                // with the flight's motion.
                rb.AddForce(animRigidbody.velocity, ForceMode.VelocityChange);
            }
            animator.enabled = false;
            currentState = State.ragdoll;
        }

        public void ActivateAnimator()
        {
            SetKinematic(true);
            animator.enabled = true;
            animator.SetTrigger(resetAnimTriggerKey);
            currentState = State.anim;
        }
        
        public void SetFallAnim()
        {
            animator.ResetTrigger(resetAnimTriggerKey);
            animator.SetTrigger(fallAnimTriggerKey);
        }

        public void DoForce(Vector3 force)
        {
            for (int i = ragdollRigidbodies.Length-1; i >= 0 ; i--)
            {
                Rigidbody rb = ragdollRigidbodies[i];
                rb.AddForce(force, ForceMode.Impulse);
            }
        }

        public void DoVelocityChange(Vector3 vel)
        {
            // Acts on the base body alone, scaled by the segment count; 15 segments turn a change
            // of 1 into 15.
            baseRigidbody.AddForce(vel * ragdollRigidbodies.Length, ForceMode.VelocityChange);
        }

        public IEnumerator ActivateRigidbodiesAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            SetKinematic(false);
        }

        public void SetKinematic(bool enabled)
        {
            foreach (Rigidbody rb in ragdollRigidbodies)
            {
                rb.isKinematic = enabled;
            }
        }

        public void GetCollisionEnter(Collision collision) {
            playerController.RagdollCollisionEnter(collision);
        }

        public void GetCollisionStay() {
            playerController.RagdollCollisionStay();
        }

        void OnTriggerEnter(Collider other)
        {
            GameObject otherObject = other.gameObject;
            int otherLayer = otherObject.layer;
            // Contact on layers 0, 15 or 10 switches to the ragdoll, unless the object has an
            // EnviromentTile; the Gem layer collects the Gem found on the object or its parents.
            if (otherLayer == 0 || otherLayer == 15 || otherLayer == 10) {
                if (otherObject.GetComponent<EnviromentTile>() != null) {
                    return;
                }
                playerController.ActivateRagdollRigidbody();
            } else if (otherLayer == (int) LayerData.Layer.Gem) {
                playerController.CollectGem(otherObject.GetComponentInParent<Gem>());
            }
        }
    }
}
