using UnityEngine;

namespace DallaVo.Ui
{
    /// <summary>
    /// Node holding one serialized value, which code can override at run time without changing
    /// the serialized one.
    /// </summary>
    public abstract class UiDataStorageNodeValue<T> : UiDataStorageNode
    {
        [SerializeField]
        private T value = default;

        private bool overridden = false;
        private T overrideValue = default;

        /// <summary>
        /// The override once one was given, else the serialized value.
        /// </summary>
        public T AssignedValue { get { return overridden ? overrideValue : value; } }

        /// <summary>
        /// Sets the override; the serialized value stays as it is.
        /// </summary>
        public void Override(T value)
        {
            overrideValue = value;
            overridden = true;
        }
    }
}
