/*
 * Holds the status and message parsed from the account-creation reply, or built locally when that
 * reply is empty.
 */
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract(Name = "createAccountResponse")]
    public class CreateAccountResponse
    {
        public CreateAccountResponse()
        {}

        [DataMember(Name="status")]
        public CreateAccountStatus Status{get;set;}

        [DataMember(Name="message")]
        public string Message{get;set;}

    }
}
