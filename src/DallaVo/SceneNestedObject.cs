/*
 * An empty MonoBehaviour component that declares no fields or methods.
 */
using UnityEngine;

namespace DallaVo
{
    public class SceneNestedObject : MonoBehaviour
    {
    }
}
