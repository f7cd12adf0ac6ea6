/*
 * Holds a single long, messageCode, as a data contract under the namespace shown.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class ForceClientLogout
    {
        [DataMember(Name = "messageCode")]
        public long messageCode;
    }
}
