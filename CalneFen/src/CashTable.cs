/*
 * Holds one table entry as a data contract under the contract name "tables". It carries stakes,
 * seat and queue counts, rake settings, tournament flags, prize figures and descriptions, all as
 * unchecked auto-properties. Identity is the ID string alone: Equals and GetHashCode both use only
 * ID. So two instances with the same ID but different figures are interchangeable in sets and as
 * dictionary keys. ToString is for logging.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
    /// <summary>
    /// The Name argument makes the XML contract name "tables" rather than the class name. A peer
    /// must use that name and this namespace for the type to bind.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="tables", Namespace="http://services.fensatra.it/poker/contracts")]
    public class CashTable
    {
        /// <summary>
        /// This is the sole identity of the object. Changing it while the instance sits in a hash
        /// set, or is a dictionary key, leaves it filed under the old hash.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ante
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LevelSmallBlind
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LevelBigBlind
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CashGameType Type
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableLimit Limit
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlayMoney
        {
            get;
            set;
        }
        
        /// <summary>
        /// SeatedPlayers and TotalSeats are independent ints. Nothing checks that seated stays
        /// within total or that either is non-negative.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeatedPlayers
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalSeats
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QueueCount
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AveragePot
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FlopHandsStat
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HandsPerHour
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Rake
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BetPerHandCap
        {
            get;
            set;
        }
        
        /// <summary>
        /// TimeLimit is free text, not a number or TimeSpan, and nothing here parses it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeLimit
        {
            get;
            set;
        }
        
        /// <summary>
        /// MinimumBuyIn and MaximumBuyIn are not checked against each other, so a minimum above the
        /// maximum is carried as is.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinimumBuyIn
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaximumBuyIn
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RakeCap
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoFlopNoRake
        {
            get;
            set;
        }
        
        /// <summary>
        /// This is reference-typed and may be null. ToString prints it as empty when null, and
        /// otherwise as the class's full name, because CashTableAttributes has no ToString
        /// override.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CashTableAttributes CashTableAttributes
        {
            get;
            set;
        }
        
        /// <summary>
        /// FlopPercentage, Waiting and TournamentPlayersOnTable are short, so they hold only values
        /// from -32768 to 32767.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short FlopPercentage
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Waiting
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Removed
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TournamentMode GroupType
        {
            get;
            set;
        }
        
        /// <summary>
        /// tourStartDateTime is serialized alongside the string TourStartDate, and nothing here
        /// keeps the two consistent. When never set it stays at DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime tourStartDateTime
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TourStartDate
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TournamentStatus State
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BetTime
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MaxRake
        {
            get;
            set;
        }
        
        /// <summary>
        /// These tournament kind flags are independent bools. Nothing prevents several, or none,
        /// from being true at once.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SingleTableTournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SatelliteTournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GuaranteedTournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrivateTournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FreerollTournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegularTournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Tournament
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBBJackpot
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Seated
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Wait
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TourRegistered
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long WaitingPosition
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlayerRegisteredAtFastPoker
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpecialTournament
        {
            get;
            set;
        }
        
        /// <summary>
        /// CurrentPrizePool is long while MaxPrizePool is int, so the two have different ranges.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CurrentPrizePool
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short TournamentPlayersOnTable
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Freezout
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Rebuy
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Bounty
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShootOut
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoubleOrNothing
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CountdownTime
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KnockoutBounty
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Fee
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxPrizePool
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastUpdateTimestamp
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MaxPrizeTournamentId
        {
            get;
            set;
        }
        
        /// <summary>
        /// MinPlayers, MinMultiplier, MaxMultiplier and MaxPrizePercent are plain ints with no
        /// range or ordering checks.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinPlayers
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinMultiplier
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxMultiplier
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxPrizePercent
        {
            get;
            set;
        }

        /// <summary>
        /// StateWaiting is a bool kept separately from the short Waiting and the State enum. The
        /// class derives none of them from the others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StateWaiting
        {
            get;
            set;
        }

        /// <summary>
        /// ExtraDescription and LongDescription may be null, and ToString then prints nothing after
        /// their equals signs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtraDescription
        {
            get;
            set;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LongDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Int16 is the same type as short. This is the one serialized member that ToString does
        /// not print, so it never shows in log lines.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Int16 UiTypeId
        {
            get;
            set;
        }
	    
	    /// <summary>
	    /// Builds one long line from the properties in declaration order. Null strings print as
	    /// empty, bools as True/False, enums through their own ToString, and tourStartDateTime in
	    /// the current culture's format. A large string is allocated on every call.
	    /// </summary>
	    public override string ToString() 
	    {
		    return $"[CashTable: ID={ID}, Name={Name}, Ante={Ante}, LevelSmallBlind={LevelSmallBlind}, LevelBigBlind={LevelBigBlind}, Type={Type}, Limit={Limit}, PlayMoney={PlayMoney}, SeatedPlayers={SeatedPlayers}, TotalSeats={TotalSeats}, QueueCount={QueueCount}, AveragePot={AveragePot}, FlopHandsStat={FlopHandsStat}, HandsPerHour={HandsPerHour}, Rake={Rake}, BetPerHandCap={BetPerHandCap}, TimeLimit={TimeLimit}, MinimumBuyIn={MinimumBuyIn}, MaximumBuyIn={MaximumBuyIn}, RakeCap={RakeCap}, NoFlopNoRake={NoFlopNoRake}, CashTableAttributes={CashTableAttributes}, FlopPercentage={FlopPercentage}, Waiting={Waiting}, Removed={Removed}, GroupType={GroupType}, tourStartDateTime={tourStartDateTime}, TourStartDate={TourStartDate}, State={State}, BetTime={BetTime}, MaxRake={MaxRake}, SingleTableTournament={SingleTableTournament}, SatelliteTournament={SatelliteTournament}, GuaranteedTournament={GuaranteedTournament}, PrivateTournament={PrivateTournament}, FreerollTournament={FreerollTournament}, RegularTournament={RegularTournament}, Tournament={Tournament}, IsBBJackpot={IsBBJackpot}, Seated={Seated}, Wait={Wait}, TourRegistered={TourRegistered}, WaitingPosition={WaitingPosition}, PlayerRegisteredAtFastPoker={PlayerRegisteredAtFastPoker}, SpecialTournament={SpecialTournament}, CurrentPrizePool={CurrentPrizePool}, TournamentPlayersOnTable={TournamentPlayersOnTable}, Freezout={Freezout}, Rebuy={Rebuy}, Bounty={Bounty}, ShootOut={ShootOut}, DoubleOrNothing={DoubleOrNothing}, CountdownTime={CountdownTime}, KnockoutBounty={KnockoutBounty}, Fee={Fee}, MaxPrizePool={MaxPrizePool}, LastUpdateTimestamp={LastUpdateTimestamp}, MaxPrizeTournamentId={MaxPrizeTournamentId}, MinPlayers={MinPlayers}, MinMultiplier={MinMultiplier}, MaxMultiplier={MaxMultiplier}, MaxPrizePercent={MaxPrizePercent}, StateWaiting={StateWaiting}, ExtraDescription={ExtraDescription}, LongDescription={LongDescription}]";
	    }
	    
	    /// <summary>
	    /// Comparison is by ID only, ordinal and case-sensitive. "A1" equals "A1" even when every
	    /// other member differs, but it does not equal "a1". Two tables whose IDs are both null are
	    /// equal.
	    /// </summary>
	    public override bool Equals(object obj)
	    {
	        CashTable other = obj as CashTable;

		    // This also covers objects of other types, since the as cast yields null for them.
		    if(other == null)
			    return false;

	        if (string.Equals(this.ID, other.ID))
                return true;

	        return false;
	    }
	    
	    /// <summary>
	    /// Agrees with Equals: equal IDs give equal hashes, and a null ID hashes to 0, matching the
	    /// null-null case in Equals.
	    /// </summary>
	    public override int GetHashCode()
	    {
	        return ID?.GetHashCode() ?? 0;
	    }
	}
}
