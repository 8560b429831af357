// Stand-in for Unity's UnityEngine.Material: a named look; nothing is drawn.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
