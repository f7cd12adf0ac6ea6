/*
 * Hand stages use explicit codes 1 to 7; Undefined uses 255, outside that range.
 */
namespace CalneFen
{
    public enum HandStatus
    {
        Blinds = 1,
        PreFlop = 2,
        Flop = 3,
        Turn = 4,
        River = 5,
        Showdown = 6,
        WinForFold = 7,
        Undefined = 255,
    }
}
