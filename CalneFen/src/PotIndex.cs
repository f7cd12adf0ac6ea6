/*
 * Integer pot indexes: MainPot is 0, FirstPot 1 and SecondPot 2.
 */
namespace CalneFen
{
    public static class PotIndex
    {
        public const int MainPot = 0;
        public const int FirstPot = 1;
        public const int SecondPot = 2;
    }
}
