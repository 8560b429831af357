using System;
using UnityEngine;

namespace DallaVo.Ui
{
    /// <summary>
    /// Storage of UI data; each storage names the asset class that holds its values.
    /// </summary>
    public abstract class UiDataStorage : MonoBehaviour
    {
        /// <summary>
        /// The type of the asset class holding this storage's values.
        /// </summary>
        public abstract Type AssetType { get; }
    }
}
