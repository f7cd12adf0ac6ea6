/*
 * Carries a full snapshot of one table as a data contract. It covers client and connection
 * details, ids, blinds and stakes, seat counts, game type and limit, hand ids, pots, cards, seats
 * and a block of tournament options. Most members are auto-properties, but pot, potRake and seats
 * are public fields with initializers. DataContractSerializer runs neither constructors nor field
 * initializers while deserializing, so those arrays then take their length, or null, from the
 * payload.
 */
using System;
using System.Runtime.Serialization;
	
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class TableStateInfoEnet
    {
        [DataMember]
        public long skinId { get; set; }

        [DataMember]
		public long clientId { get; set; }

		[DataMember]
		public long packetId { get; set; }

		[DataMember]
		public long clientVersion { get; set; }

		[DataMember]
		public DateTime serverTime { get; set; }

		[DataMember]
		public int clientSeatIndex { get; set; }

        [DataMember]
		public bool clientPlayedHand { get; set; }

		[DataMember]
		public string username { get; set; }

		[DataMember]
		public string password { get; set; }

		[DataMember]
		public string tableName { get; set; }

		[DataMember]
		public string host { get; set; }

		[DataMember]
		public int port { get; set; }

		[DataMember]
		public bool tableClosed { get; set; }

		 /** table id (iniziale) */
  		[DataMember]
  		public long id { get; set; }

  		[DataMember]
		public long activeId { get; set; }

		[DataMember]
		public long configId { get; set; }

		[DataMember]
		public short index { get; set; }

		[DataMember]
		public int smallBlind { get; set; }

		[DataMember]
		public int bigBlind { get; set; }

		[DataMember]
		public int ante { get; set; }

		[DataMember]
		public int  stakes1 { get; set; }

		[DataMember]
		public int  stakes2 { get; set; }

		[DataMember]
		public int seatCount { get; set; }

		/// <summary>
		/// seatsAvailable is kept separately from seatCount, and nothing here derives one from the
		/// other.
		/// </summary>
		[DataMember]
		public int seatsAvailable { get; set; }

		[DataMember]
		public CashGameType gameType { get; set; }

		[DataMember]
		public TableLimit limit { get; set; }

		[DataMember]
		public bool playMoney { get; set; }

		[DataMember]
		public long tableId { get; set; }

		[DataMember]
		public double curHandId { get; set; }

		[DataMember]
		public double prevHandId { get; set; }

		/// <summary>
		/// When the object is built in code, this holds ten zeroed slots; potRake is sized the
		/// same.
		/// </summary>
		[DataMember]
		public int[] pot = new int [10];

		[DataMember]
		public int[] potRake = new int [10];

		[DataMember]
		public byte moneySign { get; set; }

		[DataMember]
		public byte betType { get; set; }

		/// <summary>
		/// Game state, bet type, money sign, card count and dealer are single bytes, so each holds
		/// 0 to 255.
		/// </summary>
		[DataMember]
		public byte gameState { get; set; }

		[DataMember]
		public byte cardCount { get; set; }

		[DataMember]
		public byte curDealer { get; set; }

		/// <summary>
		/// Cards travel as a char array, like SeatEnet.cards.
		/// </summary>
		[DataMember]
		public char[] cards { get; set; }

		/// <summary>
		/// When the object is built in code, the ten entries start null, so each SeatEnet must be
		/// checked or assigned before use.
		/// </summary>
		[DataMember]
		public SeatEnet[] seats = new SeatEnet[10];

		[DataMember]
		public bool tournament { get; set; }

		/*********************** MTT OPTION: START **************************/
		[DataMember]
		public int disconnectTime { get; set; }
  		
		[DataMember]
		public bool disconnectPolicy { get; set; }
		
		[DataMember]
		public int timeBankTotal { get; set; }
		
		[DataMember]
		public int timeBankReset { get; set; }
		
		[DataMember]
		public int timeBet { get; set; }
		
		[DataMember]
		public bool rebuyAllowed { get; set; }
		
		[DataMember]
		public bool addonAllowed { get; set; }
		
		[DataMember]
		public bool breakStarting { get; set; }
		
		[DataMember]
		public bool breakActive { get; set; }
		
		[DataMember]
		public int addonChips { get; set; }
		
		[DataMember]
		public int addonCost { get; set; }
		
		[DataMember]
		public byte confirmMoneySign { get; set; }	
		
		[DataMember]
		public int tournamentId { get; set; }
		
		[DataMember]
		public long tourIndex { get; set; }
		
		[DataMember]
		public bool hasCountDown { get; set; }
		
		[DataMember]
		public long countDownDurationInS { get; set; }
		
		[DataMember]
		public bool isAllinOrNothing { get; set; }
		
		[DataMember]
		public bool showSpinAndGoAnimation { get; set; }
		
		/// <summary>
		/// prizeList has no initializer, so it stays null until it is set or deserialized.
		/// </summary>
		[DataMember]
		public int[] prizeList { get; set; }
		
		[DataMember]
		public long spinAndGoPrize { get; set; }
		/*********************** MTT OPTION: END **************************/
    }
}
