/*
 * Describes one seat as a data contract, under a contract namespace different from most types
 * here. It holds the occupant name, stack and chips, cards, status flags, avatars, last action and
 * focus timers. The lowercase property names become the contract member names.
 */
using System.Runtime.Serialization;

namespace CalneFen
{
    [DataContract(Namespace = "http://services.lobbyhost.example/lobby/")]
    public class SeatEnet
    {
        [DataMember]
    	public int index { get; set; }

        [DataMember]
    	public int stack { get; set; }

        [DataMember]
    	public int chips { get; set; }

        [DataMember]
    	public string name { get; set; }

        /// <summary>
        /// Cards travel as a char array, and the code here gives no format for it.
        /// </summary>
        [DataMember]
    	public char[] cards { get; set; }

        [DataMember]
    	public bool playing { get; set; }

        [DataMember]
    	public bool showCards { get; set; }

        [DataMember]
    	public bool sitout { get; set; }

        [DataMember]
    	public bool isEmpty { get; set; }
        
        [DataMember]
        public bool focus { get; set; }

        [DataMember]
        public bool connected { get; set; }
        
        [DataMember]
        public bool reserved { get; set; }

        [DataMember]
        public long customAvatar { get; set; }

        [DataMember]
        public long avatar1 { get; set; }

        [DataMember]
        public long avatar2 { get; set; }

        [DataMember]
        public short lastAction { get; set; }

        [DataMember]
        public long focusMaxTime { get; set; }

        [DataMember]
        public long focusTimeLeft { get; set; }
    }
}
