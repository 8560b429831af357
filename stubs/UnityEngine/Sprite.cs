// Stand-in for Unity's UnityEngine.Sprite: a named picture; no pixels.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
