namespace CalneFen
{
    /// <summary>
    /// Represents the speed.
    /// </summary>
    public enum TournamentLevelSpeed
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero matches no named speed.
        /// </summary>
        Standard = 1,
        Slow = 2,
        Turbo = 3,
        SuperTurbo = 4,
        Flash = 5,
        Nitro = 6
    }
}
