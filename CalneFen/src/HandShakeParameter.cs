/*
 * Carries handshake settings as a data contract with an explicit contract name. Retry counts are
 * paired with timeouts for default, login, cash table list and open table requests, plus client
 * version text and a message.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts", Name = "HandShakeParameter")]
    public class HandShakeParameter
    {
        [DataMember]
        public int DefaultRetry { get; set; }

        [DataMember]
        public int DefaultTimeout { get; set; }

        [DataMember]
        public int LoginRetry { get; set; }

        [DataMember]
        public int LoginTimeout { get; set; }

        [DataMember]
        public int CashTableListRetry { get; set; }

        [DataMember]
        public int CashTableListTimeout { get; set; }

        [DataMember]
        public int OpenTableRetry { get; set; }

        [DataMember]
        public int OpenTableTimeout { get; set; }

        [DataMember]
        public string ClientVersion { get; set; }

        /// <summary>
        /// Kept as a string, not a bool, so callers must interpret its text.
        /// </summary>
        [DataMember]
        public string ClientMustRefreshApp { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
