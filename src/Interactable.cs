using UnityEngine;

public abstract class Interactable : MonoBehaviour
{
    protected float maxLaunch = 40f;
    protected float minLaunch = 5f;

    /// <summary>
    /// Layers 13 and 10 count as the player here; Scaffolding also moves its own children to layer
    /// 10, so falling scaffold pieces can set off other props.
    /// </summary>
    protected int[] playerLayers = new int[] { 13, 10 };

    public abstract void Activate();
    public abstract void ResetInteractable();

    /// <summary>
    /// With no object given, this object and every child of it are relayered.
    /// </summary>
    public void SetLayersForChildren(int layer, GameObject obj = null)
    {
        // takes in a single gameobject and if it has children it changes and their children to the same layer
        if(obj == null)
        {
            obj = this.gameObject; // assigns the parent 
        }

        Transform[] gameObjTransform = obj.GetComponentsInChildren<Transform>(); // gets the transforms from the parent and its children
        foreach (Transform t in gameObjTransform)
        {
            t.gameObject.layer = layer; // set the layers
        }
    }
}
