/*
 * Represents a player by a single integer ID.
 */
namespace CalneFen
{
    public class Player
    {
        public int ID { get; set; }
    }
}
