/*
 * Carries three balance and three stack amounts as longs; TableProcessor.RefreshPlayerInfo copies
 * all six onto its held user details, and drops them when no user details are held yet.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PlayerBalance
    {
        [DataMember(Name = "balanceMoney")]
        public long balanceMoney;
        [DataMember(Name = "balanceBonus")]
        public long balanceBonus;
        [DataMember(Name = "balancePlay")]
        public long balancePlay;
        [DataMember(Name = "stackBonus")]
        public long stackBonus;
        [DataMember(Name = "stackMoney")]
        public long stackMoney;
        [DataMember(Name = "stackPlay")]
        public long stackPlay;
    }
}
