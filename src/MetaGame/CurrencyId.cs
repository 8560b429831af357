namespace MetaGame
{
    /// <summary>
    /// The kinds of currency a player can own.
    /// </summary>
    public enum CurrencyId
    {
        Coins
    }
}
