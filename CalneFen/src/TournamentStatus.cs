/*
 * Defines tournament states, each with Italian display text in a Description attribute; values run
 * implicitly from ANNOUNCED at 0 to CANCELLED at 10.
 */
using System.ComponentModel;


namespace CalneFen
{
    /// <summary>
    /// Define the status of the tournaments
    /// </summary>
    public enum TournamentStatus
    {
        [Description("Annunciato")]
        ANNOUNCED = 0,
        /// <summary>
        /// Three registering states share this display text, so the text alone cannot tell them
        /// apart.
        /// </summary>
        [Description("In Registrazione")]
        REGISTERING_SIT_AND_GO,
        [Description("In Registrazione")]
        REGISTERING_TOURNAMENT,
        [Description("In Registrazione")]
        REGISTERING,
        [Description("Registrazione Chiusa")]
        CLOSED,
        [Description("Registrazione Tardiva")]
        LATE_REGISTERING_1,
        [Description("Seduto")]
        SEATING,
        [Description("Registrazione Tardiva 2")]
        LATE_REGISTERING_2,
        [Description("In Gioco")]
        PLAYING,
        [Description("Finito")]
        FINISHED,
        [Description("Cancellato")]
        CANCELLED
    }
}
