/*
 * Summarizes one tournament as a serializable data contract: identity and type, schedule, status,
 * the client's own registration state, money amounts, player and table counts, the current blind
 * level, stack figures and late-registration settings. Every property carries DataMember, so
 * DataContractSerializer writes all of them by name under the contract namespace, and renaming any
 * of them changes the wire format. The class has no logic, so whoever fills it decides how the
 * figures relate to each other.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
	[Serializable]
	[DataContract(Namespace = "http://services.poker.example/poker/contracts")]
	public class TournamentDetailsEnet
	{
		[DataMember]
		public long Id
		{
			get;
			set;
		}

		[DataMember]
		public TournamentMode TournamentMode
		{
			get;
			set;
		}

		[DataMember]
		public TournamentGameType TournamentGameType
		{
			get;
			set;
		}

		[DataMember]
		public TableLimit TableLimit
		{
			get;
			set;
		}

		/// <summary>
		/// DateTime members default to DateTime.MinValue when never set, and a reader receives that
		/// as an ordinary date value.
		/// </summary>
		[DataMember]
		public DateTime RegistrationStart
		{
			get;
			set;
		}

		[DataMember]
		public DateTime StartDate
		{
			get;
			set;
		}

		[DataMember]
		public DateTime EndDate
		{
			get;
			set;
		}

		[DataMember]
		public TournamentStatus TournamentStatus
		{
			get;
			set;
		}

		[DataMember]
		public bool ClientRegistered
		{
			get;
			set;
		}

		[DataMember]
		public bool ShowWindow
		{
			get;
			set;
		}

		[DataMember]
		public bool RebuyAvailable
		{
			get;
			set;
		}

		[DataMember]
		public bool RebuyAllowed
		{
			get;
			set;
		}

		[DataMember]
		public bool AddonAllowed
		{
			get;
			set;
		}

		[DataMember]
		public int GuaranteedPrize
		{
			get;
			set;
		}

		[DataMember]
		public int AddedPrize
		{
			get;
			set;
		}

		/// <summary>
		/// MoneySign is a short code while PrizeMoneySign is a string; the two are set separately
		/// and nothing here converts one into the other.
		/// </summary>
		[DataMember]
		public short MoneySign
		{
			get;
			set;
		}

		[DataMember]
		public string PrizeMoneySign
		{
			get;
			set;
		}

		[DataMember]
		public int BuyIn
		{
			get;
			set;
		}

		[DataMember]
		public int Fee
		{
			get;
			set;
		}

		[DataMember]
		public int KnockoutBounty
		{
			get;
			set;
		}

		[DataMember]
		public short SeatsAvailable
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
		public int Entrants
		{
			get;
			set;
		}

		[DataMember]
		public int PlacesPaid
		{
			get;
			set;
		}

		[DataMember]
		public int NowPlaying
		{
			get;
			set;
		}

		[DataMember]
		public int TableCount
		{
			get;
			set;
		}

		[DataMember]
		public int RebuyCount
		{
			get;
			set;
		}

		[DataMember]
		public int AddonCount
		{
			get;
			set;
		}

		[DataMember]
		public short BlindLevel
		{
			get;
			set;
		}

		/// <summary>
		/// Blind and ante amounts are ints, while StackHigh, StackAverage and StackLow below are
		/// longs, so the stack figures can exceed the int range used for the blinds.
		/// </summary>
		[DataMember]
		public int SmallBlind
		{
			get;
			set;
		}

		[DataMember]
		public int BigBlind
		{
			get;
			set;
		}

		[DataMember]
		public int Ante
		{
			get;
			set;
		}

		[DataMember]
		public int NextLevel
		{
			get;
			set;
		}

		[DataMember]
		public long AwardIndex
		{
			get;
			set;
		}

		[DataMember]
		public long StackHigh
		{
			get;
			set;
		}

		[DataMember]
		public long StackAverage
		{
			get;
			set;
		}

		[DataMember]
		public long StackLow
		{
			get;
			set;
		}

		[DataMember]
		public int TotalPrizePool
		{
			get;
			set;
		}

		[DataMember]
		public long TournamentDollars
		{
			get;
			set;
		}

		[DataMember]
		public string Title
		{
			get;
			set;
		}

		[DataMember]
		public string Remark
		{
			get;
			set;
		}

		[DataMember]
		public int NextBreak
		{
			get;
			set;
		}

		[DataMember]
		public bool CanRegisterLate
		{
			get;
			set;
		}

		[DataMember]
		public long LateRegistrationInSeconds
		{
			get;
			set;
		}

		[DataMember]
		public bool WonThroughSatellite
		{
			get;
			set;
		}

		/// <summary>
		/// StartDateLong and EndDateLong sit beside the DateTime StartDate and EndDate but are set
		/// independently, so whoever fills this object must keep each pair describing the same
		/// moment.
		/// </summary>
		[DataMember]
		public long StartDateLong
		{
			get;
			set;
		}

		[DataMember]
		public long EndDateLong
		{
			get;
			set;
		}
	}
}
