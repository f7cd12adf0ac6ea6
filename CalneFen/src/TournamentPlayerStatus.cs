namespace CalneFen
{
    /// <summary>
    /// Allowed values for player status
    /// </summary>
    public enum TournamentPlayerStatus
    {
        /// <summary>
        /// Implicit values: AllIn is 1 and InGame is 2; keep order stable.
        /// </summary>
        Fold = 0,
        AllIn,
        InGame
    }
}
