// Stand-in for Unity's UnityEngine.StaticBatchingUtility: combining meshes only speeds up drawing,
// and nothing is drawn here, so it changes nothing.
namespace UnityEngine
{
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject[] gameObjects, GameObject staticBatchRoot)
        {
        }
    }
}
