/*
 * Payout percentages for a player-count range; Percentages stays null until it is assigned.
 */
using System.Collections.Generic;

namespace CalneFen
{
    public class PaytableData
    {
        public int MinPlayer { get; set; }
        public int MaxPlayer { get; set; }
        public List<double> Percentages { get; set; }
    }
}
