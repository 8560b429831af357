using UnityEngine;

namespace DallaVo.Ui
{
    /// <summary>
    /// Base of the asset classes that hold a storage's values in nodes.
    /// </summary>
    public abstract class UiDataStorageAsset : MonoBehaviour
    {
    }
}
