/*
 * Reports a player taking a seat as a data contract: table, seat, stack, chips, name, the sitOut
 * and waitBb flags, and avatar ids.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class SeatTakenInfoEnet
    {	
        /// <summary>
        /// An int here, while other contracts carry table ids as long.
        /// </summary>
        [DataMember]
		public int tableId { get; set; }
		[DataMember]
		public int stack { get; set; }
		[DataMember]
		public int chips { get; set; }
		[DataMember]
		public byte seat { get; set; }
		[DataMember]
		public string playerName { get; set; }
		[DataMember]
		public bool sitOut { get; set; }
		[DataMember]
		public bool waitBb { get; set; }
		[DataMember]
		public long customAvatar { get; set; }
		[DataMember]
		public long avatar2d { get; set; }
		[DataMember]
		public long avatar3d { get; set; }
    }
}
