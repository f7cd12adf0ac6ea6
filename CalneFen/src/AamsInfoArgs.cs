/*
 * Carries tableId, AamsId and IssueDate as a data contract; the DataMember names, not the field
 * names, fix the wire elements.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class AamsInfoArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "AamsId")]
        public string AamsId;
        [DataMember(Name = "IssueDate")]
        public long IssueDate;
    }
}
