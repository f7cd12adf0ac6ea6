/*
 * A ranking entry with an ID, a Min to Max range and a description.
 */
namespace CalneFen
{
    public class EventRankingListItem
    {
        public int ID { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public string Description { get; set; }
    }
}
