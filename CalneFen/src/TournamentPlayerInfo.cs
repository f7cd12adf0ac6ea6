/*
 * Adds a tournament player's nickname, position, chip count, current bet and status to the Player
 * base type; the class is sealed, so it cannot be subclassed.
 */
namespace CalneFen
{
	public sealed class TournamentPlayerInfo : Player
	{
		public string Nickname
		{
			get;
			set;
		}

		public int Position
		{
			get;
			set;
		}

		public int Chips
		{
			get;
			set;
		}

		public int CurrentBet
		{
			get;
			set;
		}

		public TournamentPlayerStatus Status
		{
			get;
			set;
		}
	}
}
