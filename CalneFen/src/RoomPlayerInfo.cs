/*
 * A room player's position, id, nickname, chips and in-game flag.
 */
namespace CalneFen
{
    public class RoomPlayerInfo
    {
        public short Position { get;set;}
        public int PlayerId{ get;set;}
        public string Nickname{ get;set;}
        public int Chips{ get;set; }
        public bool IsInGame{ get; set; }
    }
}
