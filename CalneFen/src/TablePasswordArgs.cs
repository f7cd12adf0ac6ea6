/*
 * Carries tableId and tableName as a data contract; a missing tableName arrives as null.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TablePasswordArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "tableName")]
        public string tableName;
    }
}
