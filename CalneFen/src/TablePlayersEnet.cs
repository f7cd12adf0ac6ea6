/*
 * Carries a table's player list as a data contract, with table and tour ids, dealer position,
 * LastPlayerId, LastTableUpdate and the IsLast flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;

namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class TablePlayersEnet
    {
        /// <summary>
        /// Starts Players as an empty list for code that constructs the object directly.
        /// DataContractSerializer skips constructors, so after deserializing, Players holds only
        /// what the payload carries.
        /// </summary>
        public TablePlayersEnet()
        {
            this.Players = new List<PlayerEnet>();
        }

        [DataMember]
        public long TableId { get; set; }

        [DataMember]
        public long TourId { get; set; }

        [DataMember]
        public int TourIndex { get; set; }

        [DataMember]
        public short DealerPosition { get; set; }


        [DataMember]
        public List<PlayerEnet> Players { get; set; }


        [DataMember]
        public long LastPlayerId { get; set; }

        [DataMember]
        public long LastTableUpdate { get; set; }
        /// <summary>
        /// Se true, indica se  l'ultimo blocco di 100 giocatori
        /// </summary>
        [DataMember]
        public bool IsLast { get; set; }
    }
}
