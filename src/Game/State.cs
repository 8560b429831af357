namespace Game
{
    /// <summary>
    /// Whether the player is moved by its animated body or by the ragdoll.
    /// </summary>
    public enum State
    {
        anim,
        ragdoll
    }
}
