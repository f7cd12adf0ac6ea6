/*
 * Carries tableId, cardCount, cards and seat; cardCount is sent separately, and nothing here keeps
 * it equal to the length of cards.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class ClientHoleCards
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "cardCount")]
        public int cardCount;
        [DataMember(Name = "cards")]
        public char[] cards;
        [DataMember(Name = "seat")]
        public byte seat;
    }
}
