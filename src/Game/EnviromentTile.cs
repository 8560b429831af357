using UnityEngine;

namespace Game
{    
    public class EnviromentTile : PooledObject
    {
        EnviromentController enviromentController;
        bool playerPassed;

        [SerializeField] GameObject highDetailParent;
        [SerializeField] GameObject destructibleParent;

        MeshRenderer[] meshRenderers;

        Interactable[] interactables;

        GameObject[] smallObjects;

        GameObject[] rings;

        /// <summary>
        /// Runs once for each pooled instance; a parent EnviromentController is needed here.
        /// </summary>
        public override void OnCreate()
        {
            // assign environment controller
            enviromentController = GetComponentInParent<EnviromentController>();
            enviromentController.AddToEnviromentTilesList(this);
            playerPassed = false;

            

            
            if (highDetailParent == null)
            {
                // Where none is assigned, an empty parent is created, so the code that follows
                // works on an empty set.
                highDetailParent = new GameObject();
                highDetailParent.transform.parent = transform;
            }
            meshRenderers = highDetailParent.transform.GetComponentsInChildren<MeshRenderer>();

            // check for a destructible tile, if null then its obsolete
            if (destructibleParent != null)
            {
                // get all the destructibles and activate them
                interactables = destructibleParent.GetComponentsInChildren<Interactable>();
                for (int i = 0; i < interactables.Length; i++)
                {
                    interactables[i].Activate();
                }
            }
            else
            {
                // As for highDetailParent, an empty parent is created, so OnReUse,
                // EnableHighDetail and Reset work on an empty set.
                destructibleParent = new GameObject();
                destructibleParent.transform.parent = transform;
                interactables = new Interactable[0];
            }
            // this array will hold gameobjects and will carry the mesh renderer component for combining meshes
            smallObjects = new GameObject[meshRenderers.Length];


            for (int i = 0; i < meshRenderers.Length; i++)
            {
                smallObjects[i] = meshRenderers[i].gameObject;
            }
            // Combine objects for static batching
            StaticBatchingUtility.Combine(smallObjects, highDetailParent);
            highDetailParent.SetActive(false);
            destructibleParent.SetActive(false);
        }

        public override void OnReUse()
        {
            playerPassed = false;
            // Each reuse puts the tile into both active queues, and CallNextTile relies on this.
            enviromentController.AddToActiveTilesList(this);

            highDetailParent.SetActive(false);
            destructibleParent.SetActive(false);
        }

        public void ResetPlayerPassed()
        {
            playerPassed = false;
        }

        public void EnableHighDetail(bool toggle)
        {
            highDetailParent.SetActive(toggle);
            destructibleParent.SetActive(toggle);
        }

        public void Reset()
        {
            playerPassed = false;
            // go through all the interactable objects and reset them to
            // original state
            for(int i = 0; i < interactables.Length; i ++)
            {
                interactables[i].ResetInteractable();
            }            
            gameObject.SetActive(false);
            highDetailParent.SetActive(false);
            
        }
        public void OnTriggerEnter(Collider collider)
        {
            // playerPassed makes sure each tile extends the track just once per placement.
            if (!playerPassed)
            {
                if (collider.gameObject.layer == 8 || collider.gameObject.layer == 13)
                {
                    playerPassed = true;
                    
                    enviromentController.CallNextTile(true);
                }
            }
        }
    }
}
