/*
 * Carries CurrencyId, ErrorCode, Refund and TournamentId, all longs; these capitalised member
 * names must stay as written to match the sender.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PlayerUnregisterFromTournamentArgs
    {
        [DataMember(Name = "CurrencyId")]
        public long CurrencyId;
        [DataMember(Name = "ErrorCode")]
        public long ErrorCode;
        [DataMember(Name = "Refund")]
        public long Refund;
        [DataMember(Name = "TournamentId")]
        public long TournamentId;
    }
}
