/*
 * Carries a tableId and the isBetsReturned flag; a flag missing from the message reads as false.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class HandCancelledArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "isBetsReturned")]
        public bool isBetsReturned;
    }
}
