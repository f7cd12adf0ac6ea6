/*
 * Carries tableId, seat, chips, stack and uncalled; nothing here relates uncalled to chips or
 * stack, so no sum is checked on receipt.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class SeatUncalledBetArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "chips")]
        public int chips;
        [DataMember(Name = "seat")]
        public byte seat;
        [DataMember(Name = "stack")]
        public int stack;
        [DataMember(Name = "uncalled")]
        public int uncalled;
    }
}
