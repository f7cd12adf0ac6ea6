/*
 * Serializable data contract for a popup message, keyed by a string tableId, with type, priority,
 * timeout and a long targetTourId.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PopupMessageEnet
    {
        [DataMember(Name = "tableId")]
        public string tableId;
        [DataMember(Name = "message")]
        public string message;
        /// <summary>
        /// Int16 limits type and priority to the range -32768 to 32767.
        /// </summary>
        [DataMember(Name = "type")]
        public Int16 type;
        [DataMember(Name = "priority")]
        public Int16 priority;
        [DataMember(Name = "timeout")]
        public int timeout;
        [DataMember(Name = "targetTourId")]
        public long targetTourId;
    }
}
