// Stand-in for Unity's UnityEngine.CanvasGroup: the fade and input state of a UI panel.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;

        public bool interactable { get; set; } = true;
    }
}
