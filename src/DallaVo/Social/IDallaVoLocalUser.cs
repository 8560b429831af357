namespace DallaVo.Social
{
    /// <summary>
    /// The user signed in on this device, which a social platform authenticates.
    /// </summary>
    public interface IDallaVoLocalUser : IDallaVoUserProfile
    {
    }
}
