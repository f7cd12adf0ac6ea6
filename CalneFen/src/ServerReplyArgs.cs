/*
 * Carries tableId, messageCode and the infoMessage and closeAllWindows flags; ForceClientLogout
 * carries a messageCode of the same long type on its own.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class ServerReplyArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "infoMessage")]
        public bool infoMessage;
        [DataMember(Name = "closeAllWindows")]
        public bool closeAllWindows;
        [DataMember(Name = "messageCode")]
        public long messageCode;
    }
}
