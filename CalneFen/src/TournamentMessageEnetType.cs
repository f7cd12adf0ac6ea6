namespace CalneFen
{
    /// <summary>
    /// This enum indicates the type of the message sent by the Tournament Message Service
    /// </summary>
    public enum TournamentMessageEnetType
    {
        /// <summary>
        /// Zero is NOTHING, so an unset message type reads as no notice.
        /// </summary>
        NOTHING = 0,
        /// <summary>
        /// Will start in X minutes
        /// </summary>
        WILL_START = 1,
        /// <summary>
        /// Starting now
        /// </summary>
        START = 2,
        /// <summary>
        /// Rebuys are now allowed
        /// </summary>
        REBUY_ALLOWED = 3,
        /// <summary>
        /// Break will start in X minutes
        /// </summary>
        WILL_BREAK = 4,
        /// <summary>
        /// Breaking now
        /// </summary>
        BREAK = 5,
        /// <summary>
        /// Add-ons are now allowed
        /// </summary>
        ADDON_ALLOWED = 6,
        /// <summary>
        /// Resuming tournament
        /// </summary>
        RESUME = 7,
        /// <summary>
        /// End of tournament
        /// </summary>
        END = 8,
        /// <summary>
        /// Final table reached
        /// </summary>
        FINAL_TABLE = 9,
        /// <summary>
        /// End of the round
        /// </summary>
        ROUND_END = 10,
        /// <summary>
        /// Round started
        /// </summary>
        NEW_ROUND = 11,
        /// <summary>
        /// FINISH is separate from END; the shown code does not distinguish their meaning.
        /// </summary>
        FINISH = 12
    }
}
