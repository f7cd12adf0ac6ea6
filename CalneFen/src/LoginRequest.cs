/*
 * Login request body for Newtonsoft.Json. Each JsonProperty name equals its property name, so
 * renaming a property in C# leaves the JSON key unchanged.
 */
using Newtonsoft.Json;


namespace CalneFen
{
    public class LoginRequest
    {
        [JsonProperty(PropertyName = "Username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "SiteCode")]
        public string SiteCode { get; set; }

        [JsonProperty(PropertyName = "SessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "ClientId")]
        public string ClientId { get; set; }

        [JsonProperty(PropertyName = "ClientVersion")]
        public string ClientVersion { get; set; }

        [JsonProperty(PropertyName = "ConcessionId")]
        public string ConcessionId { get; set; }

        /// <summary>
        /// The only non-string member; it serializes as a JSON number.
        /// </summary>
        [JsonProperty(PropertyName = "ClientType")]
        public int ClientType { get; set; }

    }
}
