// Stand-in for DOTween's DG.Tweening.ShortcutExtensions: DORotate turns a transform to the given
// Euler angles over frames.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Quaternion from = target.rotation;
            Quaternion to = Quaternion.Euler(endValue);
            return new Tween(duration, t => target.rotation = Quaternion.Slerp(from, to, t));
        }
    }
}
