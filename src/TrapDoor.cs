/*
 * A trap door that pushes a player ragdoll forward and swings open on its hinge with DOTween, once
 * until reset. ResetInteractable stops any running swing, snaps the hinge back and re-arms the
 * trigger.
 */
using DG.Tweening;
using Game;
using UnityEngine;

public class TrapDoor : Interactable
{
    [SerializeField] private Transform trapdoorHinge;
    [SerializeField] private Collider triggerCollider;

    private Tween hingeTween;

    /// <summary>
    /// Normalised to about (0, 0.51, 0.86), the flattest push of the pads.
    /// </summary>
    private Vector3 explosionDirection = new Vector3(0f, 0.6f, 1f).normalized;

    protected float basePower = 0.6f;

    public override void Activate()
    {
        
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

            // With launchForce 50 the force is 30; at 100 it is 60, capped to 40.
            float force = Mathf.Min(ragdoll.playerController.launchForce * basePower, maxLaunch);

            ragdoll.DoComboForce(explosionDirection * force);
            triggerCollider.enabled = false;

            ragdoll.playerController.InteractableHit("TrapDoor");

            // Turns the hinge to 90 degrees on x over 0.3 seconds; the handle is kept so a reset
            // can stop it.
            hingeTween = trapdoorHinge.DORotate(Vector3.right * 90f, 0.3f).SetEase(Ease.OutQuad);


        }
    }

    public override void ResetInteractable()
    {
        if (triggerCollider.enabled == false)
        {
            // The tween is killed first, or it would keep turning the hinge after the snap below.
            if (hingeTween != null && hingeTween.IsActive() == true)
            {
                hingeTween.Kill();
            }
            // Sets the world rotation, not the local one, to identity.
            trapdoorHinge.rotation = Quaternion.identity;

            
            triggerCollider.enabled = true;
        }
    }
}
