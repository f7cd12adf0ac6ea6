/*
 * Carries tableId and newTableId, two ints, as a data contract under the namespace shown.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class ReconnectTableArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "newTableId")]
        public int newTableId;
    }
}
