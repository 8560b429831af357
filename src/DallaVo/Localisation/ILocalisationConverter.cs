namespace DallaVo.Localisation
{
    /// <summary>
    /// Turns a localisation key into text in the player's language.
    /// </summary>
    public interface ILocalisationConverter
    {
        /// <summary>
        /// The text for the key.
        /// </summary>
        string ConvertLocalisationText(string key);
    }
}
