/*
 * Holds one award entry: a player-count range from MinPlayers to MaxPlayers with its Award,
 * FixedAmount, TicketId and BonusDollars values, while IsFixedAmount is a separate flag set
 * independently.
 */
namespace CalneFen
{
	public class TournamentAwardDetailEnet
	{
		public int MinPlayers
		{
			get;
			set;
		}

		public int MaxPlayers
		{
			get;
			set;
		}

		public bool IsFixedAmount
		{
			get;
			set;
		}

		public long FixedAmount
		{
			get;
			set;
		}

		public int Award
		{
			get;
			set;
		}

		public long TicketId
		{
			get;
			set;
		}

		public long BonusDollars
		{
			get;
			set;
		}
	}
}
