/*
 * Player details for a fast poker instance, derived from EventArgs so it can serve as an event
 * payload.
 */
using System;

namespace CalneFen
{
    public class FastPokerPlayerInfoEnet : EventArgs
    {
        public long ClientId { get; set; }
        public short CountryIndex { get; set; }
        public bool PlayerLeftInstance { get; set; }
        public string PlayerName { get; set; }
        public long PlayerStack { get; set; }


    }
}
