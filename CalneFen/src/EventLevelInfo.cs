/*
 * One blind level of an event: its order, blinds, ante and duration.
 */
namespace CalneFen
{
    public class EventLevelInfo
    {
        public short Order { get; set; }
        public int SmallBlind { get; set; }
        public int BigBlind { get; set; }
        public int Ante { get; set; }
        public int Duration { get; set; }
    }
}
