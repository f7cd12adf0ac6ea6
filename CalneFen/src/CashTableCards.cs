/*
 * Plain holder pairing a table id with five int card values, with no checks.
 */
namespace CalneFen
{
    public class CashTableCards
    {
        public string TableId { get; set; }

        public int FirstFlopCard { get; set; }

        public int SecondFlopCard { get; set; }

        public int ThirdFlopCard { get; set; }

        public int TurnCard { get; set; }

        public int RiverCard { get; set; }
    }
}
