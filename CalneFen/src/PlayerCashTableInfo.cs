/*
 * A player's cash table history: its ID and timestamps held as strings, chip totals and status.
 */
namespace CalneFen
{
    public class PlayerCashTableInfo
    {
        public string ID { get; set; }
        public string LastSeatedAt { get; set; }
        public int TotalChipBought { get; set; }
        public string LastLeftTableAt { get; set; }
        public int LastAmountBeforeLeft { get; set; }
        public CashPlayerStatus PlayerStatus { get; set; }
    }
}
