// Stand-in for Unity's UnityEngine.RectTransform: a UI element's transform with its anchored
// position. Adding one to a GameObject replaces its Transform, as in Unity.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
    }
}
