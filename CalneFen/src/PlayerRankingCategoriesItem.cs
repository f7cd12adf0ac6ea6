/*
 * A ranking category: a Min to Max range and its description.
 */
namespace CalneFen
{
    public class PlayerRankingCategoriesItem
    {
        public int Min { get; set; }
        public int Max { get; set; }
        public string Description { get; set; }
    }
}
