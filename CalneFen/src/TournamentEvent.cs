/*
 * Describes one listed tournament event. Its schedule is kept as the strings BeginAt,
 * RegistrationEndsAt and EventEndsAt, which are not parsed here, and its detailed settings are
 * held in a TournamentAttributes object.
 */
namespace CalneFen
{
	public class TournamentEvent
	{
		public string ID
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		public short SubscriptionCount
		{
			get;
			set;
		}

		public short MaxPlayers
		{
			get;
			set;
		}

		public short PlayersPerTable
		{
			get;
			set;
		}

		public int RankingID
		{
			get;
			set;
		}

		public string BeginAt
		{
			get;
			set;
		}

		public string RegistrationEndsAt
		{
			get;
			set;
		}

		public string EventEndsAt
		{
			get;
			set;
		}

		public TournamentStatus Status
		{
			get;
			set;
		}

		public int BuyIn
		{
			get;
			set;
		}

		public int BuyInTax
		{
			get;
			set;
		}

		public int StartingChips
		{
			get;
			set;
		}

		/// <summary>
		/// Null until assigned, so readers must check it before reading any attribute values.
		/// </summary>
		public TournamentAttributes Attributes
		{
			get;
			set;
		}
	}
}
