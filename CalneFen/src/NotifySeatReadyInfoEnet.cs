/*
 * Describes a table once a seat is ready: blinds and ante as longs, game and limit types, flop
 * statistics, HandHour, currency sign and table identity.
 */
namespace CalneFen
{
    public class NotifySeatReadyInfoEnet
    {
        public long Ante { get; set; }
        public long AverageFlop { get; set; }
        public long BigBlind { get; set; }
        public string CurrencySign { get; set; }
        public TournamentGameType GameType { get; set; }
        public int HandHour { get; set; }
        public TableLimit LimitType { get; set; }
        public int PercentageFlop { get; set; }
        public long SmallBlind { get; set; }
        public long TableId { get; set; }
        public short TableIndex { get; set; }
        public string TableName { get; set; }
    }
}
