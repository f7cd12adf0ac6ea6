/*
 * Carries tableId, seatIndex, serverTime, timeLeft, timeMax and gameState in one data contract.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PlayerFocus
    {
        /// <summary>
        /// tableId is a string here, unlike the int in most messages, so it needs parsing to match
        /// the long keys TableProcessor uses.
        /// </summary>
        [DataMember(Name = "tableId")]
        public string tableId;
        [DataMember(Name = "seatIndex")]
        public byte seatIndex;
        [DataMember(Name = "serverTime")]
        public string serverTime;
        [DataMember(Name = "timeLeft")]
        public long timeLeft;
        [DataMember(Name = "timeMax")]
        public long timeMax;
        [DataMember(Name = "gameState")]
        public byte gameState;
    }
}
