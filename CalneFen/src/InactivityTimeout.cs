/*
 * Wraps one long inactivity timeout as a data contract. Its Name and Namespace must match the
 * peer's contract for the value to bind.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
    [Serializable]
    [DataContract(Name = "InactivityTimeout", Namespace = "http://services.fensatra.it/poker/contracts")]
    public class InactivityTimeout
    {
        [DataMember]
        public long inactivityTimeout { get; set; }

    }
}
