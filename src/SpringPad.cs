/*
 * A launch pad that gives a player ragdoll a boost once until reset. Only a collider on a player
 * layer that also carries a RagdollSegment fires it: a capped force along a fixed up and forward
 * direction, the pop animation, combo toast, hit report and a haptic pulse. ResetInteractable
 * turns the trigger back on.
 */
using Game;
using UnityEngine;

public class SpringPad : Interactable
{
    [SerializeField] private Animator springAnim;
    [SerializeField] private Collider triggerCollider;

    /// <summary>
    /// Normalised to about (0, 0.78, 0.62), steeper than the trampoline.
    /// </summary>
    private Vector3 explosionDirection = new Vector3(0f, 1f, 0.8f).normalized;

    protected float basePower = 0.5f;

    public override void Activate()
    {
        // nothing as of now
       
    }

    void OnTriggerEnter(Collider other)
    {
        int otherLayer = other.gameObject.layer;
        for (int i = 0; i < playerLayers.Length; i++)
        {
            if (otherLayer == playerLayers[i])
            {
                DoTriggerEffect(other);
                break;
            }
        }
    }

    protected virtual void DoTriggerEffect(Collider other)
    {
        // A player layer collider without a RagdollSegment does nothing, and the trigger stays
        // enabled.
        if (other.GetComponent<RagdollSegment>() != null)
        {
            RagdollRigidbody ragdoll = other.GetComponent<RagdollSegment>().ragdoll;

            // With launchForce 100, 100 × 0.5 = 50 is capped to maxLaunch 40.
            float force = Mathf.Min(ragdoll.playerController.launchForce * basePower, maxLaunch);

            ragdoll.DoComboForce(explosionDirection * force);
            triggerCollider.enabled = false;

            springAnim.SetTrigger("pop");

            ragdoll.playerController.DoComboToast();
            ragdoll.playerController.InteractableHit("SpringPad");

            DallaVo.HapticFeedback.ImpactVibrate(DallaVo.HapticFeedback.ImpactStyle.Medium);
        }
    }

    public override void ResetInteractable()
    {
        if(triggerCollider.enabled == false)
        {
            triggerCollider.enabled = true;
        }
    }
}
