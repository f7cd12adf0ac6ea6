/*
 * A subscribed player's ID, nickname, position and chip count.
 */
namespace CalneFen
{
    public class SubscribedPlayerInfo
    {
        public int ID { get; set; }
        public string Nickname { get; set; }
        public int Position { get; set; }
        public int Chips { get; set; }

    }
}
