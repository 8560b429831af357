/*
 * A bounce pad that gives a player ragdoll a bounce and a capped forward push, then disables its
 * trigger until reset. The collider is looked up in Activate, so Activate must run before any
 * trigger or reset.
 */
using Game;
using UnityEngine;

public class Trampoline : Interactable
{
    private Collider triggerCollider;

    /// <summary>
    /// Normalised to about (0, 0.62, 0.78), flatter than the spring pad.
    /// </summary>
    private Vector3 explosionDirection = new Vector3(0f, 0.8f, 1f).normalized;

    protected float basePower = 0.25f;

    public override void Activate()
    {
       triggerCollider = GetComponent<Collider>();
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
        if (other.GetComponent<RagdollSegment>() != null)
        {
            RagdollRigidbody ragdoll = other.GetComponent<RagdollSegment>().ragdoll;

            // With launchForce 100 the force is 25, under the maxLaunch cap of 40; the cap only
            // applies above a launchForce of 160.
            float force = Mathf.Min(ragdoll.playerController.launchForce * basePower, maxLaunch);

            // DoBounce runs before the combo force is applied.
            ragdoll.DoBounce();
            ragdoll.DoComboForce(explosionDirection * force);

            ragdoll.playerController.InteractableHit("Trampoline");

            triggerCollider.enabled = false;
        }
    }

    public override void ResetInteractable()
    {
        if (triggerCollider.enabled == false)
        {
            triggerCollider.enabled = true;
        }
    }
}
