/*
 * Describes a seat's turn to act at one table as a data contract. It carries the seat, the game
 * state, the time left against its maximum, the call value and raise bounds, and the time bank. It
 * also carries flags for forced bets, showdown and discard. Every property carries DataMember, so
 * each one is serialized under its own name.
 */
using System;
using System.Runtime.Serialization;
	
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class ClientFocusInfoEnet
    {

        [DataMember]
        public long iTableId    { get; set; }
        [DataMember]
        public byte iSeat { get; set; }
        [DataMember]
        public byte iGameState { get; set; }
        [DataMember]
        public long iTimeLeft { get; set; }
        [DataMember]
        public long iTimeMax { get; set; }
        [DataMember]
        public int iCallValue { get; set; }
        [DataMember]
        public int iMinRaise { get; set; }
        [DataMember]
        public int iMaxRaise { get; set; }
        [DataMember]
        public int iTimeBank { get; set; }
        [DataMember]
        public bool bAnte { get; set; }
        [DataMember]
        public bool bSB { get; set; }
        [DataMember]
        public bool bBB { get; set; }
        [DataMember]
        public bool bWaitBB { get; set;}
        [DataMember]
        public bool bShowdown { get; set; }
        [DataMember]
        public bool bDiscard { get; set; }

    }
}
