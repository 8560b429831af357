// Stand-in for Unity's UnityEngine.GameObject: a named, layered object in the scene holding a
// Transform and other components. Activating it for the first time wakes its scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
            Scene.Add(this);
        }

        /// <summary>
        /// Not yet in the scene: the cloner adds the copy once its components are attached.
        /// </summary>
        internal GameObject(string name, bool register)
        {
            this.name = name;
            Attach(new Transform());
        }

        public Transform transform { get; private set; }

        public GameObject gameObject { get { return this; } }

        public int layer { get; set; }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                return active && !isAsset && !destroyed
                    && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (active != value)
            {
                active = value;
                Scene.Wake(this);
            }
        }

        internal void SetActiveQuietly(bool value)
        {
            active = value;
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            if (component is Transform newTransform)
            {
                if (transform != null)
                {
                    newTransform.CopyFrom(transform);
                    components.Remove(transform);
                }
                transform = newTransform;
                components.Insert(0, newTransform);
            }
            else
            {
                components.Add(component);
            }
        }

        internal void RemoveComponent(Component component)
        {
            components.Remove(component);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            Scene.Wake(this);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches this object first, then its children depth first; inactive objects only when
        /// asked.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] found = GetComponentsInChildren<T>(includeInactive);
            return found.Length > 0 ? found[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject gameObject, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !gameObject.activeSelf)
            {
                return;
            }
            foreach (Component component in gameObject.components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                Collect(gameObject.transform.GetChild(i).gameObject, includeInactive, found);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform current = transform; current != null; current = current.parent)
            {
                T found = current.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// Calls the named method on every script of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Scene.Call(behaviour, methodName, value);
                }
            }
        }
    }
}
