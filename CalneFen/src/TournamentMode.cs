namespace CalneFen
{
    /// <summary>
    /// The tournament mode (type of tournament)
    /// </summary>
    public enum TournamentMode
    {
        /// <summary>
        /// Members after zero are implicit, so GROUP_SPINGO is 8; reordering changes the numbers
        /// sent and stored.
        /// </summary>
        GROUP_CASH_GAMES = 0,
        GROUP_OMAHA,
        GROUP_OTHER,
        GROUP_STUD,
        GROUP_SITNGO,
        GROUP_TOURNAMENT,
        GROUP_FAST_POKER,
        PEOPLES_4031,
        GROUP_SPINGO
    }
}
