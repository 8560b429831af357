// Stand-in for Unity's UnityEngine.UI.Image: a UI picture's tint.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }
}
