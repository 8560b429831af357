// Stand-in for DOTween's DG.Tweening.Tween: a change run over frames by the frame loop, eased;
// it stops when done or killed.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        private readonly Action<float> apply;
        private readonly float duration;
        private float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool active = true;

        internal Tween(float duration, Action<float> apply)
        {
            this.duration = duration;
            this.apply = apply;
            Scene.frameUpdates.Add(Advance);
        }

        private void Advance()
        {
            elapsed += Time.deltaTime;
            float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
            apply(ease == Ease.Linear ? t : 1f - (1f - t) * (1f - t));
            if (t >= 1f)
            {
                Stop();
            }
        }

        internal void Stop()
        {
            active = false;
            Scene.frameUpdates.Remove(Advance);
        }
    }
}
