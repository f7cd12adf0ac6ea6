/*
 * Groups a tournament's descriptive settings into one object that TournamentEvent references
 * through Attributes: mode, limit, game type, money type, event type, level speed, rebuy and
 * satellite kinds, plus three flags that default to false.
 */
using System;

namespace CalneFen
{
	public class TournamentAttributes
	{
		public TournamentMode Mode
		{
			get;
			set;
		}

		public TableLimit Limit
		{
			get;
			set;
		}

		public TournamentGameType Type
		{
			get;
			set;
		}

		public MoneyType Money
		{
			get;
			set;
		}

		public TournamentEventType EventType
		{
			get;
			set;
		}

		public bool IsOnlyForWomen
		{
			get;
			set;
		}

		public bool AllinOrNothingIsEnabled
		{
			get;
			set;
		}

		public TournamentLevelSpeed LevelSpeed
		{
			get;
			set;
		}

		public TournamentRebuy Rebuy
		{
			get;
			set;
		}

		public TournamentSatellite Satellite
		{
			get;
			set;
		}

		public bool HasGuaranteedPrizePool
		{
			get;
			set;
		}
	}
}
