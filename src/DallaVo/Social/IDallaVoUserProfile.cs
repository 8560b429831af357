namespace DallaVo.Social
{
    /// <summary>
    /// A user of a social platform, as the platform's user lists hand it out.
    /// </summary>
    public interface IDallaVoUserProfile
    {
    }
}
