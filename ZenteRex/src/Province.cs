/*
 * Holds one province row from the province lookup; the JSON keys match the DataMember names, and
 * string conversion returns LocalizedName, which is null when unset.
 */
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract]
    public class Province
    {
        [DataMember(Name = "Code")]
        public string Code { get; set; }

        [DataMember(Name = "Localization")]
        public string Localization { get; set; }

        [DataMember(Name = "LocalizedName")]
        public string LocalizedName { get; set; }
        
        public override string ToString()
        {
            return LocalizedName;
        }
    }
}
