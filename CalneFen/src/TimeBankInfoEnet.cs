/*
 * A seat index and its remaining time bank.
 */
namespace CalneFen
{
    public class TimeBankInfoEnet
    {
        public byte SeatIndex { get; set; }
        public long TimeLeft { get; set; }
    }
}
