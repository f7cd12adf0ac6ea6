/*
 * Carries one tournament's registration terms and the registering client's standing as a data
 * contract. Every property is marked DataMember, so DataContractSerializer writes each one by its
 * property name under the declared contract namespace, and renaming a property or the namespace
 * changes what peers must match. No property has logic: values are stored and read back as set.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
	[Serializable]
	[DataContract(Namespace = "http://services.poker.example/poker/contracts")]
	public class TourRegistrationInfoEnet
	{
		[DataMember]
		public long TourId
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
		public TournamentStatus TourState
		{
			get;
			set;
		}

		[DataMember]
		public long TournamentDollarsBalance
		{
			get;
			set;
		}

		[DataMember]
		public bool Password
		{
			get;
			set;
		}

		[DataMember]
		public bool Full
		{
			get;
			set;
		}

		[DataMember]
		public long ClientBalance
		{
			get;
			set;
		}

		[DataMember]
		public bool ClientTicket
		{
			get;
			set;
		}

		[DataMember]
		public bool Ticket
		{
			get;
			set;
		}

		/// <summary>
		/// TicketText is the only reference-type member and stays null unless assigned; every other
		/// member defaults to zero or false.
		/// </summary>
		[DataMember]
		public string TicketText
		{
			get;
			set;
		}

		[DataMember]
		public bool TournamentDollarsAllowed
		{
			get;
			set;
		}

		[DataMember]
		public long PlayerBalance
		{
			get;
			set;
		}

		[DataMember]
		public long NumberOfToursToRegister
		{
			get;
			set;
		}

		[DataMember]
		public long BuyinsAllowed
		{
			get;
			set;
		}

		[DataMember]
		public long MsgId
		{
			get;
			set;
		}

		[DataMember]
		public long RegClientId
		{
			get;
			set;
		}
	}
}
