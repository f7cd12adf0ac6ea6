/*
 * Describes the tables of one tournament: TourTablesEnet holds the TourId and a list of
 * TourTableInfoEnet rows, each with a table id, seats taken and stack extremes.
 */
using System.Collections.Generic;

namespace CalneFen
{
	public class TourTableInfoEnet
	{
		public int tourIndex
		{
			get;
			set;
		}

		public long tableId
		{
			get;
			set;
		}

		public int stackHigh
		{
			get;
			set;
		}

		public int stackLow
		{
			get;
			set;
		}

		public int seatsTaken
		{
			get;
			set;
		}
	}

	public class TourTablesEnet
	{
		/// <summary>
		/// Tables starts as an empty list, but the public setter can still replace it with null.
		/// </summary>
		public TourTablesEnet()
		{
			Tables = new List<TourTableInfoEnet>();
		}

		public List<TourTableInfoEnet> Tables
		{
			get;
			set;
		}

		public long TourId
		{
			get;
			set;
		}
	}
}
