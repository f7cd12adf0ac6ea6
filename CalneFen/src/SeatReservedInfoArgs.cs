/*
 * Carries tableId, Seat and PlayerName; Seat and PlayerName keep capitalised wire names, which
 * must not be lowered to match tableId.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class SeatReservedInfoArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "Seat")]
        public byte Seat;
        [DataMember(Name = "PlayerName")]
        public string PlayerName;
    }
}
