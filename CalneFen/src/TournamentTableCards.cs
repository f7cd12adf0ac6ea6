/*
 * Holds a hand's five board cards as ints, the three flop cards followed by the turn and river,
 * and each reads as 0 until assigned.
 */
namespace CalneFen
{
	public class TournamentTableCards
	{
		public int FirstFlopCard
		{
			get;
			set;
		}

		public int SecondFlopCard
		{
			get;
			set;
		}

		public int ThirdFlopCard
		{
			get;
			set;
		}

		public int TurnCard
		{
			get;
			set;
		}

		public int RiverCard
		{
			get;
			set;
		}
	}
}
