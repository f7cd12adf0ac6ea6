/*
 * Lists tournament game types; only the first four carry explicit codes and display text.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace CalneFen
{
    public enum TournamentGameType
    {
        [EnumMember, Description("Mixed")]
        GAME_MIXED = 0,
        [EnumMember, Description("Hold'em")]
        HOLDEM = 1,
        [EnumMember, Description("Omaha")]
        OMAHA = 2,
        [EnumMember, Description("Omaha HL")]
        OMAHA_HILO = 3,
        /// <summary>
        /// Implicitly 4; each later member adds one, so DRAWCARD32 is 13.
        /// </summary>
        STUD7,
        STUD7_HILO,
        RAZZ,
        CHINESE,
        BADUGI,
        UNUSED,
        BIGDEUCES,
        BLACKJACK,
        BACKGAMMON,
        DRAWCARD32
    }
}
