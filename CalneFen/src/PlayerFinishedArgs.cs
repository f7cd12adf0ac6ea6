/*
 * Carries tableId, finishPosition, moneySign, seatIndex, ticketDescription, winAmount and
 * winTicketId as one data contract.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PlayerFinishedArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "finishPosition")]
        public int finishPosition;
        /// <summary>
        /// moneySign is a byte here, a string in BalanceToLowArgs and a char in SeatRebuyArgs, so
        /// it cannot pass between them without conversion.
        /// </summary>
        [DataMember(Name = "moneySign")]
        public byte moneySign;
        [DataMember(Name = "seatIndex")]
        public byte seatIndex;
        [DataMember(Name = "ticketDescription")]
        public string ticketDescription;
        [DataMember(Name = "winAmount")]
        public int winAmount;
        [DataMember(Name = "winTicketId")]
        public long winTicketId;
    }
}
