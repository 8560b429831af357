namespace MetaGame
{
    /// <summary>
    /// Stores the amount of currency the player owns
    /// </summary>
    public class Currency
    {
        /// <summary>
        /// No range check is applied, so a zero or negative amount is stored exactly as given.
        /// </summary>
        public Currency(CurrencyId currencyId, long amount)
        {
            Id = currencyId;
            Amount = amount;
        }

        /// <summary>
        /// Set only in the constructor, so the currency kind stays fixed while Amount changes.
        /// </summary>
        public CurrencyId Id { get; private set; }

        public long Amount { get; set; }
    }
}
