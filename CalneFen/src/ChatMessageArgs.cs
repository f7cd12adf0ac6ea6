/*
 * Bundles tableId, seatIndex, key, messageTypeEnet, playerName and isPlayer into one data
 * contract; the contract namespace and each DataMember Name must match the sender's for a message
 * to map onto these fields.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class ChatMessageArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "seatIndex")]
        public int seatIndex;
        [DataMember(Name = "key")]
        public string key;
        [DataMember(Name = "messageTypeEnet")]
        public MessageTypeEnet messageTypeEnet;
        [DataMember(Name = "playerName")]
        public string playerName;
        [DataMember(Name = "isPlayer")]
        public bool isPlayer;
    }
}
