/*
 * Carries tableId, potIndex, an int array amount and three flags, highPot, isSplit and LowPot;
 * LowPot keeps its capital L in both the field and the wire name.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PotToWinner
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "amount")]
        public int[] amount;
        [DataMember(Name = "highPot")]
        public bool highPot;
        [DataMember(Name = "isSplit")]
        public bool isSplit;
        [DataMember(Name = "LowPot")]
        public bool LowPot;
        [DataMember(Name = "potIndex")]
        public byte potIndex;
    }
}
