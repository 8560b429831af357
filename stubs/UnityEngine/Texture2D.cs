// Stand-in for Unity's UnityEngine.Texture2D: a named picture; no pixels.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }

        public int height { get; }
    }
}
