// Stand-in for Unity's UnityEngine.Animator: holds its speed and the triggers set on it, and no
// clip is played. Its one effect on the scene is Unity's: while disabled the bones below it are
// left to physics, and enabling it again puts them back in its pose.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly HashSet<string> triggers = new HashSet<string>();
        private readonly List<(Transform bone, Vector3 position, Quaternion rotation)> pose = new List<(Transform, Vector3, Quaternion)>();

        public float speed { get; set; } = 1f;

        public override bool enabled
        {
            get { return base.enabled; }
            set
            {
                if (base.enabled && !value)
                {
                    pose.Clear();
                    foreach (Transform bone in GetComponentsInChildren<Transform>(true))
                    {
                        if (bone != transform)
                        {
                            pose.Add((bone, bone.localPosition, bone.localRotation));
                        }
                    }
                }
                else if (!base.enabled && value)
                {
                    foreach ((Transform bone, Vector3 position, Quaternion rotation) in pose)
                    {
                        bone.localPosition = position;
                        bone.localRotation = rotation;
                    }
                }
                base.enabled = value;
            }
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
        }
    }
}
