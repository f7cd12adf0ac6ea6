/*
 * Gives the full rules of one tournament as a serializable data contract: satellite target,
 * disconnect protection, prize pool, starting chips, rebuy and add-on terms, timebank,
 * registration and seating limits, the blind schedule and the award table. Each property is a
 * DataMember written by name, so a rename changes the wire format. The two lists and the string
 * are null unless assigned, because no constructor fills them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneFen
{
	[Serializable]
	[DataContract(Namespace = "http://services.poker.example/poker/contracts")]
	public class TournamentInfoEnet
	{
		[DataMember]
		public long TourId
		{
			get;
			set;
		}

		[DataMember]
		public short SatelliteType
		{
			get;
			set;
		}

		[DataMember]
		public string SatelliteName
		{
			get;
			set;
		}

		[DataMember]
		public long SatelliteTargetId
		{
			get;
			set;
		}

		[DataMember]
		public long SatelliteTargetCost
		{
			get;
			set;
		}

		[DataMember]
		public long SatellitePrizePool
		{
			get;
			set;
		}

		[DataMember]
		public bool DisconnectProtect
		{
			get;
			set;
		}

		[DataMember]
		public short DisconnectTime
		{
			get;
			set;
		}

		[DataMember]
		public TournamentStatus TourState
		{
			get;
			set;
		}

		[DataMember]
		public long AwardId
		{
			get;
			set;
		}

		[DataMember]
		public long TotalPrizePool
		{
			get;
			set;
		}

		[DataMember]
		public long GuaranteedPrize
		{
			get;
			set;
		}

		[DataMember]
		public long AddedPrize
		{
			get;
			set;
		}

		[DataMember]
		public long StartingChips
		{
			get;
			set;
		}

		[DataMember]
		public long RebuyCount
		{
			get;
			set;
		}

		[DataMember]
		public long RebuyCost
		{
			get;
			set;
		}

		[DataMember]
		public long RebuyChips
		{
			get;
			set;
		}

		[DataMember]
		public long RebuyStack
		{
			get;
			set;
		}

		[DataMember]
		public long AddonCount
		{
			get;
			set;
		}

		[DataMember]
		public long AddonCost
		{
			get;
			set;
		}

		[DataMember]
		public long AddonChips
		{
			get;
			set;
		}

		[DataMember]
		public short TimebankTotal
		{
			get;
			set;
		}

		[DataMember]
		public short TimebankHand
		{
			get;
			set;
		}

		[DataMember]
		public short TimebankReset
		{
			get;
			set;
		}

		[DataMember]
		public short RegistrationEnd
		{
			get;
			set;
		}

		[DataMember]
		public int MinPlayers
		{
			get;
			set;
		}

		[DataMember]
		public int MaxPlayers
		{
			get;
			set;
		}

		[DataMember]
		public short ReseatTime
		{
			get;
			set;
		}

		[DataMember]
		public short MoneySign
		{
			get;
			set;
		}

		[DataMember]
		public List<BlindLevelEnet> BlindLevels
		{
			get;
			set;
		}

		/// <summary>
		/// Serialized through the nested AwardHeaderType enum, so an unset value reads as FULL, its
		/// first member.
		/// </summary>
		[DataMember]
		public AwardHeaderType AwardHeader
		{
			get;
			set;
		}

		[DataMember]
		public List<AwardStructureEnet> AwardStructures
		{
			get;
			set;
		}

		[DataMember]
		public long RebuyFee
		{
			get;
			set;
		}

		[DataMember]
		public long AddonFee
		{
			get;
			set;
		}

		[DataMember]
		public long PlacesPaid
		{
			get;
			set;
		}

		/// <summary>
		/// Members take the implicit values 0 to 4 in declaration order, so inserting or reordering
		/// members shifts any numeric value stored elsewhere. DataContractSerializer writes them by
		/// member name, so renaming a member also breaks peers.
		/// </summary>
		public enum AwardHeaderType
		{
			FULL,
			ARRANGED,
			SATELLITE_FULL,
			SATELLITE_ARRANGED,
			DOUBLE_OR_NOTHING
		}
	}
}
