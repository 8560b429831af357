// Stand-in for DOTween's DG.Tweening.TweenExtensions and TweenSettingsExtensions: a tween's ease,
// whether it still runs, and killing it where it is.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        public static bool IsActive(this Tween tween)
        {
            return tween.active;
        }

        public static void Kill(this Tween tween, bool complete = false)
        {
            tween.Stop();
        }
    }
}
