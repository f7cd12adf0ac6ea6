/*
 * Carries tableId, seatIndex, extraTime and the isConnected and isSitout flags; the two flags are
 * independent members, so any of their four combinations can arrive.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class SeatConnectedChangeArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "extraTime")]
        public long extraTime;
        [DataMember(Name = "isConnected")]
        public bool isConnected;
        [DataMember(Name = "isSitout")]
        public bool isSitout;
        [DataMember(Name = "seatIndex")]
        public byte seatIndex;
    }
}
