/*
 * Carries tableId, the lowCards flag and an int array mask; a mask absent from the message stays
 * null, not empty.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class HighlightCardsArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "lowCards")]
        public bool lowCards;
        [DataMember(Name = "mask")]
        public int[] mask;
    }
}
