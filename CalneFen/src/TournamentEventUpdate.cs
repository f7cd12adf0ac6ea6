/*
 * Repeats four TournamentEvent properties with the same names and types: ID, Name,
 * SubscriptionCount and Status.
 */
namespace CalneFen
{
	public class TournamentEventUpdate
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

		public short SubscriptionCount
		{
			get;
			set;
		}

		public TournamentStatus Status
		{
			get;
			set;
		}
	}
}
