/*
 * Explicit seat states; 5 to 7 are unused, PLAYING_SITOUT is 8 and PLAYING is 9.
 */
namespace CalneFen
{
    public enum SeatState
    {
        HIDDEN = 0,
        EMPTY = 1,
        NOT_PLAYING_SITOUT = 2,
        NOT_PLAYING_WAITING = 3,
        NOT_PLAYING = 4,
        PLAYING_SITOUT = 8,
        PLAYING = 9
    }
}
