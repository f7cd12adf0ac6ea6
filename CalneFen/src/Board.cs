/*
 * Carries tableId, byteArray and cards; DataContractSerializer writes byteArray as base64 text and
 * orders the elements alphabetically, not as declared.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class Board
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "byteArray")]
        public byte[] byteArray;
        [DataMember(Name = "cards")]
        public char[] cards;
    }
}
