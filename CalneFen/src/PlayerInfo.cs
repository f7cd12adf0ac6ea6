/*
 * Holds the same per-player table fields as PlayerEnet, minus Bounty, as a data contract whose
 * members all carry DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class PlayerInfo
    {
        /// <summary>
        /// An int, unlike PlayerEnet's long Id. Copying a value from there needs an explicit
        /// narrowing cast, which can overflow above int.MaxValue.
        /// </summary>
        [DataMember]
        public int ID { get; set; } //PlayerInfo.Id

        [DataMember]
        public string PlayerName { get; set; } //PlayerInfo.PlayerName

        [DataMember]
        public bool SittingAtTable { get; set; }

        [DataMember]
        public short SeatPosition { get; set; } //PlayerInfo.SeatPosition

        [DataMember]
        public int SkinId { get; set; } //PlayerInfo.SkinId

        [DataMember]
        public short CountryId { get; set; } //PlayerInfo.CountryId

        [DataMember]
        public string CurrencySymbol { get; set; } //PlayerInfo.CurrencySymbol

        [DataMember]
        public long Stack { get; set; } //PlayerInfo.Stack

        [DataMember]
        public bool Reserved { get; set; } //PlayerInfo.Reserved

        [DataMember]
        public bool SitOut { get; set; } //PlayerInfo.SitOut

        [DataMember]
        public long Rank { get; set; } //PlayerInfo.Rank

        /// <summary>
        /// A long, while SeatTakenInfoEnet uses an int tableId.
        /// </summary>
        [DataMember]
        public long TableId { get; set; } //PlayerInfo.TableId
    }
}
