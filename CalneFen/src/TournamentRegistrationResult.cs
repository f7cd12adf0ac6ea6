/*
 * Carries MessageId, RegClientId and TourId, all longs, with capitalised wire names that must stay
 * as written to match the sender.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TournamentRegistrationResult
    {
        [DataMember(Name = "MessageId")]
        public long MessageId;
        [DataMember(Name = "RegClientId")]
        public long RegClientId;
        [DataMember(Name = "TourId")]
        public long TourId;
    }
}
