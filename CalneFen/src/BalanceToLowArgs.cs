/*
 * Carries tableId, clientBalance, minimumBuyin and moneySign as a data contract. A member absent
 * from an incoming message leaves its field at 0 or null.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class BalanceToLowArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "clientBalance")]
        public long clientBalance;
        [DataMember(Name = "minimumBuyin")]
        public long minimumBuyin;
        [DataMember(Name = "moneySign")]
        public string moneySign;
    }
}
