/*
 * Carries tourId and a List of TournamentAwardDetailEnet entries; when a message omits the list,
 * the field stays null rather than empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TournamentAwardDetail
    {
        [DataMember(Name = "tourId")]
        public long tourId;
        [DataMember(Name = "TournamentAwardDetailList")]
        public List<TournamentAwardDetailEnet> TournamentAwardDetailList;
    }
}
