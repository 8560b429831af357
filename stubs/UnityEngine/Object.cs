// Stand-in for Unity's UnityEngine.Object: names, instance ids, the bool test that is false for a
// destroyed object, Instantiate (cloning a whole hierarchy), Destroy and FindObjectOfType.
using System;

namespace UnityEngine
{
    public class Object
    {
        private static int lastInstanceId;
        private readonly int instanceId = ++lastInstanceId;
        private string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID()
        {
            return instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        /// <summary>
        /// Clones the original's whole hierarchy; the clone's position is the original's, now
        /// local to the parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, null, position, rotation);
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                Scene.Remove(gameObject);
                gameObject.transform.SetParent(null);
            }
            else if (obj is Component component && !(obj is Transform))
            {
                component.gameObject.RemoveComponent(component);
                component.destroyed = true;
            }
        }

        /// <summary>
        /// The first component of the type on an object that is active in the scene.
        /// </summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in Scene.Objects())
            {
                if (gameObject.activeInHierarchy)
                {
                    Component found = gameObject.GetComponent(type);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
