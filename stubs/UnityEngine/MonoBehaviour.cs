// Stand-in for Unity's UnityEngine.MonoBehaviour: the game's scripts. The frame loop in Scene calls
// their Awake, Start, FixedUpdate, Update and physics messages by name, as Unity does.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Scene.Invoke(this, methodName, time);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Scene.StartCoroutine(this, routine);
        }
    }
}
