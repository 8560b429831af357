// Stand-in for Unity's UnityEngine.MeshRenderer: marks an object that is drawn; nothing is drawn.
namespace UnityEngine
{
    public class MeshRenderer : Component
    {
    }
}
