/*
 * Token reply of the client-credentials request; GetAuthorization reads only ExpiresIn from it and
 * parses that string as the number of seconds the token stays cached.
 */
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract(Name = "OAuth")]
    public class MembershipAuth
    {
        public MembershipAuth()
        {}

        [DataMember(Name = "token_type")]
        public string TokenType { get; set; }

        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "expires_in")]
        public string ExpiresIn { get; set; }

        [DataMember(Name = "scope")]
        public string Scope { get; set; }

    }
}
