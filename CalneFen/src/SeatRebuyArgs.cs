/*
 * Carries tableId, seat, chipAmount, rebuyCost, stack, status and moneySign in one data contract.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class SeatRebuyArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "chipAmount")]
        public int chipAmount;
        /// <summary>
        /// moneySign is a char; DataContractSerializer writes a char as its numeric code, not as a
        /// one-letter string.
        /// </summary>
        [DataMember(Name = "moneySign")]
        public char moneySign;
        [DataMember(Name = "rebuyCost")]
        public int rebuyCost;
        [DataMember(Name = "seat")]
        public byte seat;
        [DataMember(Name = "stack")]
        public int stack;
        [DataMember(Name = "status")]
        public byte status;
    }
}
