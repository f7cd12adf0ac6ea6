/*
 * Carries tableId, dealerPos, handId, isHeadsUp and a seatState array in one data contract.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class HandAndDealerEnet
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "dealerPos")]
        public short dealerPos;
        /// <summary>
        /// handId is a double, which holds whole numbers exactly only up to 2^53
        /// (9,007,199,254,740,992).
        /// </summary>
        [DataMember(Name = "handId")]
        public double handId;
        [DataMember(Name = "isHeadsUp")]
        public bool isHeadsUp;
        [DataMember(Name = "seatState")]
        public SeatState[] seatState;
    }
}
