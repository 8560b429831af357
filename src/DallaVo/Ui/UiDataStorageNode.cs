using UnityEngine;

namespace DallaVo.Ui
{
    /// <summary>
    /// Base of every UI binding node component.
    /// </summary>
    public class UiDataStorageNode : MonoBehaviour
    {
    }
}
