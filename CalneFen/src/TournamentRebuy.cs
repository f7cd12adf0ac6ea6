namespace CalneFen
{
    /// <summary>
    /// Define the type of rebuy of the tournament
    /// </summary>
    public enum TournamentRebuy
    {
        /// <summary>
        /// There aren't Rebuys
        /// </summary>
        None = 1,
        /// <summary>
        /// Numbering starts at 1, so zero matches no rebuy type.
        /// </summary>
        DoubleChance = 2,
        Limited = 3,
        LimitedUntilPauseAddOn = 4,
        FirstPause = 5,
        FirstPauseAddOn = 6
    }
}
