/*
 * Carries tableId, seatIndex, cardCount and cards, the same members as ClientHoleCards except that
 * the seat byte is named seatIndex on the wire.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class ShowPlayerCards
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "cardCount")]
        public int cardCount;
        [DataMember(Name = "cards")]
        public char[] cards;
        [DataMember(Name = "seatIndex")]
        public byte seatIndex;
    }
}
