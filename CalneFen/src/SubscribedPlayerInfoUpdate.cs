/*
 * Updates a subscribed player's position and chips, keyed by ID, without a nickname.
 */
namespace CalneFen
{
    public class SubscribedPlayerInfoUpdate
    {
        public int ID { get; set; }
        public int Position { get; set; }
        public int Chips { get; set; }
    }
}
