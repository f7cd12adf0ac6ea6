/*
 * Carries tableId, a string here as in PlayerFocus, and currentPingTime, a long, under the names
 * shown.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TablePingArgs
    {
        [DataMember(Name = "tableId")]
        public string tableId;
        [DataMember(Name = "currentPingTime")]
        public long currentPingTime;
    }
}
