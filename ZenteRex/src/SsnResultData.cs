/*
 * Outcome of the SSN check as built by GetSSNState. errorMessage has no DataMember; it is empty on
 * success and holds the failure text otherwise.
 */
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract(Name="SsnResult")]
    public class SsnResultData
    {
        [DataMember(Name="CheckSsnResult")]
        public int checkSsnResult { get; set; }

        [DataMember(Name = "UsernameForSiteUrl")]
        public string usernameForSiteUrl { get; set; }

        [DataMember(Name = "Nickname")]
        public string nickname { get; set; }

        public string errorMessage { get; set; }
    }

}
