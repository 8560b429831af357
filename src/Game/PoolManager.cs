using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Pools are keyed by the prefab's instance ID. Reuse is round-robin: it takes the front entry
    /// and moves it to the back, whether or not that object is still active.
    /// </summary>
    public class PoolManager : MonoBehaviour
    {
        // reference the current scene manager class as a singleton 
        static PoolManager _poolManager;
        public static PoolManager poolManager
        {
            get
            {
                // Unity's bool check also treats a destroyed manager as missing, so the scene is
                // searched again.
                if (!_poolManager)
                {
                    _poolManager = FindObjectOfType(typeof(PoolManager)) as PoolManager;
                }

                return _poolManager;
            }
        }

        /// <summary>
        /// create a pool of objects
        /// </summary>
        /// <param name="prefab">Reference to the object that we want to pool</param>
        /// <param name="poolSize">How many of the object should we pool</param>
        public void CreatePool(GameObject prefab, int poolSize, Transform parent)
        {
            // Every pooled prefab needs a PooledObject component, because Create and ReUse call it
            // without a null check.
            var prefabID = prefab.GetInstanceID();

            if (!poolDictionary.ContainsKey(prefabID))
            {
                //create the pool using the prefab ID as the key
                poolDictionary.Add(prefabID, new List<poolObjectInstance>());

                //create the prefabs to fill the pool
                for (int i = 0; i < poolSize; i++)
                {
                    var newInstance = new poolObjectInstance(Instantiate(prefab, parent));
                    newInstance.Create();
                    //add the instance to the list
                    poolDictionary[prefabID].Add(newInstance);
                }
            }
            else
            {
                // A repeat call for an existing pool adds just one instance and ignores poolSize.
                IncreasePool(prefab, 1, parent);
            }

        }
        /// <summary>
        /// Increase the pool of objects
        /// </summary>
        /// <param name="prefab">Reference to the object that we want to pool</param>
        /// <param name="poolSize">How many of the object should we pool</param>
        public void IncreasePool(GameObject prefab, int poolSizeIncrease, Transform parent)
        {
            // Does nothing for a prefab without a pool. New instances go to the front, so they are
            // handed out first.
            var prefabID = prefab.GetInstanceID();

            if (poolDictionary.ContainsKey(prefabID))
            {
                //create the prefabs to fill the pool
                for (int i = 0; i < poolSizeIncrease; i++)
                {
                    var newInstance = new poolObjectInstance(Instantiate(prefab, parent));
                    newInstance.Create();
                    //add the instance to the list
                    poolDictionary[prefabID].Insert(0, newInstance);
                }
            }
        }
        /// <summary>
        /// Re-use a pooled Game Object
        /// </summary>
        /// <param name="prefab">Reference to the object that we want to access</param>
        /// <param name="position">The position we want to reuse it at</param>
        /// <param name="rotation">The rotation we want to reuse it at</param>
        public void ReuseObject(GameObject prefab, Vector3 position, Vector3 rotation)
        {
            // Unknown prefabs are ignored. A pool created with size zero has no entry 0, so
            // reusing from it throws.
            var prefabID = prefab.GetInstanceID();

            if (poolDictionary.ContainsKey(prefabID))
            {
                //get the prefab object
                var poolObjectInstance = poolDictionary[prefabID][0];
                //remove it from its current spot in the list
                poolDictionary[prefabID].RemoveAt(0);
                //add it to the back of the list
                poolDictionary[prefabID].Add(poolObjectInstance);
                //reuse it
                poolObjectInstance.ReUse(position, rotation);
            }
        }
        /// <summary>
        /// Re-use a pooled Game Object for UI Elements
        /// </summary>
        /// <param name="prefab">Reference to the object that we want to access</param>
        /// <param name="position">The position we want to reuse it at</param>
        /// <param name="rotation">The rotation we want to reuse it at</param>
        public void ReuseObject(GameObject prefab, Vector2 position, Vector3 rotation)
        {
            // Needs a RectTransform on the pooled object, because rectTransform stays null without
            // one.
            var prefabID = prefab.GetInstanceID();

            if (poolDictionary.ContainsKey(prefabID))
            {
                //get the prefab object
                var poolObjectInstance = poolDictionary[prefabID][0];
                //remove it from its current spot in the list
                poolDictionary[prefabID].RemoveAt(0);
                //add it to the back of the list
                poolDictionary[prefabID].Add(poolObjectInstance);
                //reuse it
                poolObjectInstance.ReUse(position, rotation);
            }
        }
        /// <summary>
        /// Re-use a pooled Game Object for UI Elements
        /// </summary>
        /// <param name="prefab">Reference to the object that we want to access</param>
        /// <param name="position">The position we want to reuse it at</param>
        /// <param name="rotation">The rotation we want to reuse it at</param>
        public void ReuseObject(GameObject prefab, Vector2 position, Vector3 rotation, Color colour)
        {
            var prefabID = prefab.GetInstanceID();

            if (poolDictionary.ContainsKey(prefabID))
            {
                //get the prefab object
                var poolObjectInstance = poolDictionary[prefabID][0];
                //remove it from its current spot in the list
                poolDictionary[prefabID].RemoveAt(0);
                //add it to the back of the list
                poolDictionary[prefabID].Add(poolObjectInstance);
                //reuse it
                poolObjectInstance.ReUse(position, rotation, colour);
            }
        }
        /// <summary>
        /// Disable all objections prefabs being used
        /// </summary>
        /// <param name="prefab"> The prefab to disable</param>
        public void DisableObjects(GameObject prefab)
        {
            // Deactivates every instance but leaves the round-robin order unchanged.
            var prefabID = prefab.GetInstanceID();

            if (poolDictionary.ContainsKey(prefabID))
            {
                //disable all objects
                for (int i = 0; i < poolDictionary[prefabID].Count; i++)
                {
                    //get the prefab object
                    poolDictionary[prefabID][i].Disable();
                }
            }
        }

        // class reference
        public class poolObjectInstance
        {
            PooledObject pooledObjectScript;
            GameObject gameobject;
            Transform transform;
            RectTransform rectTransform;
        
            public poolObjectInstance(GameObject g)
            {
                // Each new instance starts inactive until it is reused.
                gameobject = g;
                transform = g.transform;
                if (g.GetComponent<RectTransform>() != null)
                {
                    rectTransform = g.GetComponent<RectTransform>();
                }
                //disable the gameobject
                gameobject.SetActive(false);
                //cache the pooled object script
                if (gameobject.GetComponent<PooledObject>())
                {
                    pooledObjectScript = gameobject.GetComponent<PooledObject>();
                }
            }
            /// <summary>
            /// Create a pooled Game Object
            /// </summary>
            public void Create()
            {
                pooledObjectScript.OnCreate();
            }
            /// <summary>
            /// Re-use a pooled Game Object
            /// </summary>
            /// <param name="position">The position we want to reuse it at</param>
            /// <param name="rotation">The rotation we want to reuse it at</param>
            public void ReUse(Vector3 position, Vector3 rotation)
            {
                transform.position = position;
                // Rotation is given as Euler angles in degrees.
                transform.rotation = Quaternion.Euler(rotation);
                gameobject.SetActive(true);
                pooledObjectScript.OnReUse();
            }
            /// <summary>
            /// Re-use a pooled Game Object for UI Elements
            /// </summary>
            /// <param name="position">The position we want to reuse it at</param>
            /// <param name="rotation">The rotation we want to reuse it at</param>
            public void ReUse(Vector2 position, Vector3 rotation)
            {
                rectTransform.anchoredPosition = position;
                transform.rotation = Quaternion.Euler(rotation);
                gameobject.SetActive(true);
                pooledObjectScript.OnReUse();
            }
            /// <summary>
            /// Re-use a pooled Game Object for UI Elements
            /// </summary>
            /// <param name="position">The position we want to reuse it at</param>
            /// <param name="rotation">The rotation we want to reuse it at</param>
            public void ReUse(Vector2 position, Vector3 rotation, Color colour)
            {
                rectTransform.anchoredPosition = position;
                transform.rotation = Quaternion.Euler(rotation);
                var images = gameobject.GetComponentsInChildren<UnityEngine.UI.Image>(true);
                for (int i = 0; i < images.Length; i++)
                {
                    images[i].color = colour;
                }
                // Toggling off and on makes OnDisable and OnEnable run again even when the object
                // is reused while still active.
                gameobject.SetActive(false);
                gameobject.SetActive(true);
                pooledObjectScript.OnReUse();
            }
            /// <summary>
            /// disable the pooled Game Object
            /// </summary>
            public void Disable()
            {
                gameobject.SetActive(false);
            }
        }

        Dictionary<int, List<poolObjectInstance>> poolDictionary = new Dictionary<int, List<poolObjectInstance>>();
    }

}
