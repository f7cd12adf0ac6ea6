/*
 * Carries tableId, potIndex, potAmount, potRake and two int arrays, playerChipsPot and
 * playerChipsLeft; nothing here makes the arrays equal in length or checks them against potAmount.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PotUpdate
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "potIndex")]
        public byte potIndex;
        [DataMember(Name = "potAmount")]
        public int potAmount;
        [DataMember(Name = "potRake")]
        public int potRake;
        [DataMember(Name = "playerChipsPot")]
        public int[] playerChipsPot;
        [DataMember(Name = "playerChipsLeft")]
        public int[] playerChipsLeft;
    }
}
