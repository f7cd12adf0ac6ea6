/*
 * A seat's reply at a table as a data contract: the reply type plus amount, chips and stack.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class PlayerReply
    {

        [DataMember]
        public long iTableId { get; set; }
        /// <summary>
        /// A byte, so seat numbers run from 0 to 255.
        /// </summary>
        [DataMember]
        public byte iSeat { get; set; }
        [DataMember]
        public PlayerReplyType iReply { get; set; }
        [DataMember]
        public int iAmount { get; set; }
        [DataMember]
        public int iChips { get; set; }
        [DataMember]
        public int iStack { get; set; }

    }
}
