/*
 * Plain settings holder for one cash table: id, name, seats, game type, stakes, buy-in range,
 * caps, time limit, maintenance status and a reconnection minute count. Nothing here validates or
 * serializes it.
 */
namespace CalneFen
{
    public class CashTableConfiguration
    {
        public string TableID { get; set; }

        public string Name { get; set; }

        public int TotalSeats { get; set; }

        public CashGameType Type { get; set; }

        public int Ante { get; set; }

        public int LevelSmallBlind { get; set; }

        public int LevelBigBlind { get; set; }

        public int MinimumBuyIn { get; set; }

        public int MaximumBuyIn { get; set; }

        public int BetPerHandCap { get; set; }

        public string TimeLimit { get; set; }

        public MaintenanceStatus Status { get; set; }

        public int ReconnectionElapsedMinutesBeforeLoosingChips { get; set; }
    }
}
