// Stand-in for Unity's UnityEngine.Animator: holds its speed and the triggers set on it; no
// animation is played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly HashSet<string> triggers = new HashSet<string>();

        public float speed { get; set; } = 1f;

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
        }

        public bool GetBool(string name)
        {
            return triggers.Contains(name);
        }
    }
}
