/*
 * A knockable object that drops into physics when a player layer collides with it. It remembers
 * its local pose in Activate and restores it on reset.
 */
using UnityEngine;

public class Target : Interactable
{
    private Vector3 pos;
    private Quaternion rot;

    public override void Activate()
    {
        pos = transform.localPosition;
        rot = transform.localRotation;
    }

    /// <summary>
    /// Uses a real collision, not a trigger, so its collider must not be a trigger.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        int otherLayer = collision.gameObject.layer;
        for(int i = 0; i < playerLayers.Length; i++)
        {
            if(otherLayer == playerLayers[i])
            {
                DoCollisionEffect(collision);
                break;
            }
        }
    }

    protected virtual void DoCollisionEffect(Collision collision)
    {
        GetComponent<Rigidbody>().isKinematic = false;
        SetLayersForChildren(14);
    }

    public override void ResetInteractable()
    {
        // Layer 14 marks a hit target; any other layer means there is nothing to undo.
        if(gameObject.layer == 14)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            transform.localPosition = pos;
            transform.localRotation = rot;
            SetLayersForChildren(15);
        }
    }
}
