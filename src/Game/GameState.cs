namespace Game
{
    /// <summary>
    /// The phases of a round: in the cannon, being launched, in flight, and ended.
    /// </summary>
    public enum GameState
    {
        PreGame,
        PlayerLaunching,
        MidGame,
        EndGame
    }
}
