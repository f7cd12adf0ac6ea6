/*
 * Starts at 1, so default 0 matches no event type.
 */
namespace CalneFen
{
    public enum TournamentEventType
    {
        Standard = 1,
        Freeroll = 2,
        FreerollWithRebuy = 3
    }
}
