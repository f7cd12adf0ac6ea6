/*
 * Members are numbered implicitly from 0, so reordering them changes their values.
 */
namespace CalneFen
{
    public enum EventStatus
    {
        Blinds,
        Flop,
        Turn,
        River,
        ShowWinOnFold,
        ShowWin,
        Paused
    }
}
