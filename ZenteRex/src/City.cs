/*
 * Holds one city row from the membership city lookup; the JSON keys match the DataMember names,
 * and string conversion returns LocalizedName for display.
 */
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract]
    public class City
    {
        [DataMember(Name = "IstatCode")]
        public string IstatCode { get; set; }

        [DataMember(Name = "Localization")]
        public string Localization { get; set; }

        [DataMember(Name = "LocalizedName")]
        public string LocalizedName { get; set; }

        [DataMember(Name = "ProvinceCode")]
        public string ProvinceCode { get; set; }

        public override string ToString()
        {
            return LocalizedName;
        }

    }
}
