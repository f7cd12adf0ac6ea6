/*
 * Serializable data contract with three long values, each written under a name that matches its
 * field, so the wire names stay fixed.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class Avatar
    {
        [DataMember(Name = "clientId")]
        public long clientId;
        [DataMember(Name = "avatar1")]
        public long avatar1;
        [DataMember(Name = "avatar2")]
        public long avatar2;
    }
}
