// Stand-in for Unity's cloning in Instantiate: copies a hierarchy with every component and its
// serialized fields, and points references into the original (also inside arrays) at the clones.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original is Component component ? component.gameObject : (GameObject)original;
            Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
            GameObject copy = CopyHierarchy(source, clones);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in clones)
            {
                if (pair.Key is Component from)
                {
                    CopyFields(from, (Component)pair.Value, clones);
                }
            }
            bool wasLoading = Scene.loading;
            Scene.loading = true;
            copy.transform.SetParent(parent, false);
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation.Value;
            }
            Scene.loading = wasLoading;
            Scene.Wake(copy);
            return clones[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> clones)
        {
            GameObject copy = new GameObject(source.name, false);
            clones[source] = copy;
            copy.layer = source.layer;
            copy.SetActiveQuietly(source.activeSelf);
            foreach (Component component in source.components)
            {
                Component clone = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.Attach(clone);
                clones[component] = clone;
            }
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            Scene.Add(copy);
            for (int i = 0; i < source.transform.childCount; i++)
            {
                GameObject child = CopyHierarchy(source.transform.GetChild(i).gameObject, clones);
                child.transform.SetParentQuietly(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Copies the fields that the scene holds: a script's public and [SerializeField] fields,
        /// and all fields of the engine's own components.
        /// </summary>
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> clones)
        {
            for (Type type = from.GetType(); !IsEngineBase(type); type = type.BaseType)
            {
                bool engineType = type.Assembly == typeof(Cloner).Assembly;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engineType || (field.IsPublic && !field.IsInitOnly) || field.IsDefined(typeof(SerializeField)))
                    {
                        // A List, an array of plain values or an instance of a serializable class
                        // is handed over by reference, so the clone and the original share it;
                        // Unity's Instantiate gives the clone its own copy.
                        field.SetValue(to, Remap(field.GetValue(from), clones));
                    }
                }
            }
        }

        private static bool IsEngineBase(Type type)
        {
            return type == typeof(MonoBehaviour) || type == typeof(Behaviour) || type == typeof(Component)
                || type == typeof(Transform) || type == typeof(Object);
        }

        private static object Remap(object value, Dictionary<Object, Object> clones)
        {
            if (value is Object reference)
            {
                return clones.TryGetValue(reference, out Object clone) ? clone : reference;
            }
            // Only arrays are remapped here, so a List of Object references in the clone still
            // points into the original, while Unity points list entries at the clones too.
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Remap(array.GetValue(i), clones), i);
                }
                return copy;
            }
            return value;
        }
    }
}
