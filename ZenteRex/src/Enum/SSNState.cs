/*
 * Holds a CheckSsnResult with a nickname and a map from site address to the username used on that
 * site.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;
using Newtonsoft.Json;

namespace ZenteRex.Enum
{
    [DataContract]
    public class SSNState
    {
        public SSNState()
        {
        }

        public CheckSsnResult CheckSsnResult { get; set; }

        public string Nickname { get; set; }

        public Dictionary<Uri, string> UsernameForSiteUrl { get; set; }
    }
}
