/*
 * Data contract for a tournament message: a string tableId, a TournamentMessageEnetType
 * messageType and an int array of parameters, each serialized under its field name.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TournamentMessage
    {
        [DataMember(Name = "tableId")]
        public string tableId;
        [DataMember(Name = "messageType")]
        public TournamentMessageEnetType messageType;
        [DataMember(Name = "paramsMessage")]
        public int[] paramsMessage;
    }
}
