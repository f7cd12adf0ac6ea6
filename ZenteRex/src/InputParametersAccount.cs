/*
 * Request body for account creation: the player record plus a profile code, a security question
 * and answer, and deposit limits. Before sending, CreateAccountWS replaces every null in the
 * serialized tree with an empty string.
 */
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract]
    public class InputParametersAccount
    {
        [DataMember(Name = "player")]
        public Player player { get; set; }

        [DataMember(Name = "businessProfileCode")]
        public string BusinessProfileCode { get; set; }

        [DataMember(Name = "question")]
        public string Question { get; set; }

        [DataMember(Name = "answer")]
        public string Answer { get; set; }
        
        [DataMember(Name = "depositAmountLimitations")]
        public string DepositAmountLimitations { get; set; }
    }
}
