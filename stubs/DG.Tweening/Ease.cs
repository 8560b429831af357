// Stand-in for DOTween's DG.Tweening.Ease: the easing curves that the game uses.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutQuad
    }
}
