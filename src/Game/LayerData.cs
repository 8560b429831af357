namespace Game
{
    /// <summary>
    /// The named physics layers that the player's contacts are sorted by.
    /// </summary>
    public static class LayerData
    {
        public enum Layer
        {
            Water = 4,
            Sand = 9,
            Gem = 12,
            Targets = 15
        }
    }
}
