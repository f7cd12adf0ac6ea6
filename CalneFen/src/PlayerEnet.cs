/*
 * Describes one player at a table as a data contract. It carries the name, a long Id, seat, skin,
 * country, currency symbol, stack, reservation and sit-out flags, rank, table id and bounty.
 * TablePlayersEnet carries a list of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
	
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class PlayerEnet
    {
        [DataMember]
        public string PlayerName { get; set; }


        /// <summary>
        /// Named Id and typed long, unlike the int ID in PlayerInfo. Contract member names are case
        /// sensitive, so the two don't map onto each other.
        /// </summary>
        [DataMember]
        public long Id { get; set; }


        [DataMember]
        public bool SittingAtTable { get; set; }


        [DataMember]
        public short SeatPosition { get; set; }


        [DataMember]
        public int SkinId { get; set; }


        [DataMember]
        public short CountryId { get; set; }


        [DataMember]
        public string CurrencySymbol { get; set; }


        [DataMember]
        public long Stack { get; set; }


        [DataMember]
        public bool Reserved { get; set; }


        [DataMember]
        public bool SitOut { get; set; }


        [DataMember]
        public long Rank { get; set; }


        [DataMember]
        public long TableId { get; set; }


        [DataMember]
        public long Bounty { get; set; }

    }
}
