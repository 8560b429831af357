namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// The kinds of advert.
    /// </summary>
    public enum AdType
    {
        Interstitial,
        Rewarded,
        Banner
    }
}
