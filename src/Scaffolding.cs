/*
 * A breakable structure whose rigidbodies hang still until the player touches its trigger.
 * Activate caches the rigidbodies, including inactive ones, makes them kinematic and records their
 * local poses. A hit from a player layer moves the whole hierarchy to layer 10, releases physics
 * and disables the trigger. ResetInteractable treats root layer 10 as the sign of a hit and then
 * restores poses, kinematic state, layer 15 and the trigger.
 */
using UnityEngine;

public class Scaffolding : Interactable
{
    private Rigidbody[] containedRigidbodies;
    private Collider triggerCollider;

    private Vector3[] positions;
    private Quaternion[] rotations;

    public override void Activate()
    {
        containedRigidbodies = GetComponentsInChildren<Rigidbody>(true);
        triggerCollider = GetComponent<Collider>();

        positions = new Vector3[containedRigidbodies.Length];
        rotations = new Quaternion[containedRigidbodies.Length];

        // positions and rotations share indices with containedRigidbodies, so Activate must run
        // before a trigger or reset.
        for(int i = 0, c = containedRigidbodies.Length; i < c; i ++)
        {
            containedRigidbodies[i].isKinematic = true;

            Transform t = containedRigidbodies[i].transform;
            positions[i] = t.localPosition;
            rotations[i] = t.localRotation;
        }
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
        SetLayersForChildren(10);
        for (int i = 0, c = containedRigidbodies.Length; i < c; i++)
        {
            containedRigidbodies[i].isKinematic = false;
        }
        // With the trigger off, the structure cannot be set off twice before a reset.
        triggerCollider.enabled = false;
    }

    public override void ResetInteractable()
    {
        // If the root is not on layer 10 the structure was not hit, and nothing is restored.
        if (gameObject.layer == 10)
        {
            for (int i = 0, c = containedRigidbodies.Length; i < c; i++)
            {
                containedRigidbodies[i].isKinematic = true;

                Transform t = containedRigidbodies[i].transform;
                t.localPosition = positions[i];
                t.localRotation = rotations[i];
            }
            SetLayersForChildren(15);
            triggerCollider.enabled = true;
        }
    }
}
