/*
 * Carries a table ID with its changing counters and time limit, mirroring the matching CashTable
 * members.
 */
namespace CalneFen
{
    public class CashTableUpdate
    {
        public string ID { get; set; }

        public int SeatedPlayers { get; set; }

        public int QueueCount { get; set; }

        public int AveragePot { get; set; }

        public int FlopHandsStat { get; set; }

        public int HandsPerHour { get; set; }

        public string TimeLimit { get; set; }
    }
}
