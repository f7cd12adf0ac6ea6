/*
 * Carries a lobby status snapshot as a data contract. It holds the skin, client and server
 * protocol versions, group type and server clock. It also holds live counts of players, tables and
 * tournaments, a bad beat amount, the client address and a play money flag. All properties carry
 * DataMember.
 */
using System;
using System.Runtime.Serialization;
	
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class LobbyInfoEnet
    {
        [DataMember]
        public int skinId   { get; set; }	


        [DataMember]
        public long clientVersion { get; set; }

        [DataMember]
        public string serverProtocolVersion { get; set; } 

        [DataMember]
        public TournamentMode groupType { get; set; }


        [DataMember]
        public long groupLastUpdate { get; set; }

        /// <summary>
        /// Server time is sent twice, as a long here and as a DateTime in serverDateTime, and
        /// nothing here ties the two together.
        /// </summary>
        [DataMember]
        public long serverTime { get; set; }

        [DataMember]
        public DateTime serverDateTime { get; set; }

        [DataMember]
        public long onlinePlayers { get; set; }

        [DataMember]
        public long runningTables { get; set; } 

        [DataMember]
        public long badBeatAmount { get; set; }

        [DataMember]
        public long runningTours { get; set; }

        [DataMember]
        public long playersInChat { get; set; } 

        [DataMember]
        public string clientIP { get; set; }

        [DataMember]
        public bool playMoney { get; set; } 
   
        [DataMember]
        public long nextSegment { get; set; }
    }
}
