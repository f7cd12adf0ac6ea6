/*
 * Carries tableId, seatIndex and the isMoved flag; seatIndex is a byte, so it holds 0 to 255.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class SeatEmptyArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "isMoved")]
        public bool isMoved;
        [DataMember(Name = "seatIndex")]
        public byte seatIndex;
    }
}
