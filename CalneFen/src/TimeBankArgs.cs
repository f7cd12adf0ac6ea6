/*
 * Carries tableId, seatIndex and TimeLeft; TimeLeft is capitalised on the wire, while PlayerFocus
 * sends a lowercase timeLeft.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TimeBankArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "seatIndex")]
        public byte seatIndex;
        [DataMember(Name = "TimeLeft")]
        public long TimeLeft;
    }
}
