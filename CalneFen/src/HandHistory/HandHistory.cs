/*
 * This is an object model for an XML hand-history record, read and written with XmlSerializer.
 * History is the root and holds General table metadata, the Game identity and board, the seated
 * Players, blind Posts, Betting rounds of Actions, and a Summary of each player's result. Element
 * and attribute names come from the Xml attributes, not from the property names, so renaming a
 * property leaves the format unchanged. Optional numbers are kept as nullable ints behind string
 * proxy properties, because XmlSerializer cannot map a Nullable<int> to an attribute. Any
 * int-typed value whose text is not numeric makes deserialization fail.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace CalneFen.HandHistory
{
    /// <summary>
    /// One betting action by a seated player, with an optional amount and an optional stack after
    /// the action.
    /// </summary>
    public class Action
    {
        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("seat")]
        public int seat { get; set; }

        [XmlAttribute("action")]
        public string action { get; set; }

        /// <summary>
        /// Null means the attribute was absent or blank; this value reaches the XML only through
        /// amountString.
        /// </summary>
        [XmlIgnore]
        public int? amount { get; set; }

        /// <summary>
        /// Proxy for amount: 150 is written as "150" in invariant culture, and null is written as
        /// an empty string. On reading, empty or whitespace text gives null, "150" gives 150, and
        /// text that is not an integer makes Convert.ToInt32 throw FormatException.
        /// </summary>
        [XmlAttribute("amount")]
        public string amountString
        {
            get
            {
                if (amount != null)
                    return amount.Value.ToString(CultureInfo.InvariantCulture);
                return "";
            }
            set
            {
                if (String.IsNullOrWhiteSpace(value))
                    amount = null;
                else
                    amount = Convert.ToInt32(value);
            }
        }

        [XmlIgnore]
        public int? stackafter { get; set; }

        /// <summary>
        /// Same round trip as amountString, applied to the stack left after the action.
        /// </summary>
        [XmlAttribute("stackafter")]
        public string stackafterString
        {
            get
            {
                if (stackafter != null)
                    return stackafter.Value.ToString(CultureInfo.InvariantCulture);
                return "";
            }
            set
            {
                if (String.IsNullOrWhiteSpace(value))
                    stackafter = null;
                else
                    stackafter = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// The element's text content, kept apart from its attributes.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
    /// <summary>
    /// Wraps the list so each Round nests its Action elements in one Actions element; XmlElement on
    /// the list writes each item flat, with no extra list element.
    /// </summary>
    public class Actions
    {
        [XmlElement("Action")]
        public List<Action> Action { get; set; }
    }
    /// <summary>
    /// Rounds appear as repeated Round elements directly under Betting.
    /// </summary>
    public class Betting
    {
        [XmlElement("Round")]
        public List<Round> Round { get; set; }
    }
    public class Cards
    {
        [XmlElement("Card")]
        public List<CardsCard> CardsCard { get; set; }
    }
    public class CardsCard
    {
        /// <summary>
        /// Here index is a string, unlike the int index on board and winning cards, so any text is
        /// accepted.
        /// </summary>
        [XmlAttribute("index")]
        public string index { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
    public class Client
    {
        [XmlElement("Id")]
        public ClientId ClientId { get; set; }

        [XmlElement("Version")]
        public ClientVersion ClientVersion { get; set; }
    }
    public class ClientId
    {
        [XmlText]
        public string Value { get; set; }
    }
    public class ClientVersion
    {
        /// <summary>
        /// The Version text must parse as an int, or deserialization fails.
        /// </summary>
        [XmlText]
        public int Value { get; set; }
    }
    public class Dealerseat
    {
        [XmlText]
        public int Value { get; set; }
    }
    public class Game
    {
        [XmlElement("Id")]
        public GameId GameId { get; set; }

        [XmlElement("PhaseId")]
        public PhaseId PhaseId { get; set; }

        /// <summary>
        /// The Timestamp element is kept as raw text here, so no date pattern is checked when a
        /// Game is read.
        /// </summary>
        [XmlElement("Timestamp")]
        public string ValueString { get; set; }

        [XmlElement("Board")]
        public GameBoard GameBoard { get; set; }

        [XmlElement("Dealerseat")]
        public Dealerseat Dealerseat { get; set; }
    }
    public class GameBoard
    {
        [XmlElement("Card")]
        public List<GameBoardCard> GameBoardCard { get; set; }
    }
    public class GameBoardCard
    {
        [XmlAttribute("index")]
        public int index { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
    public class GameId
    {
        [XmlText]
        public int Value { get; set; }
    }
    /// <summary>
    /// Every General field is a string, so blinds, seat counts and ids stay unparsed and any text
    /// is accepted.
    /// </summary>
    public class General
    {
        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("Id")]
        public string GeneralId { get; set; }

        [XmlElement("ActiveTableId")]
        public string ActiveTableId { get; set; }

        [XmlElement("aamsId")]
        public string AamsId { get; set; }

        [XmlElement("aamsTimestamp")]
        public string AamsTimestamp { get; set; }

        [XmlElement("CorrelationId")]
        public string CorrelationId { get; set; }

        [XmlElement("GameCode")]
        public string GameCode { get; set; }

        [XmlElement("Type")]
        public string Type { get; set; }

        [XmlElement("Limit")]
        public string Limit { get; set; }

        [XmlElement("Seats")]
        public string Seats { get; set; }

        [XmlElement("Currency")]
        public string Currency { get; set; }

        [XmlElement("moneysign")]
        public string Moneysign { get; set; }

        [XmlElement("Smallblind")]
        public string Smallblind { get; set; }

        [XmlElement("Bigblind")]
        public string Bigblind { get; set; }

        [XmlElement("Version")]
        public string GeneralVersion { get; set; }

        [XmlElement("License")]
        public string License { get; set; }
    }
    /// <summary>
    /// Root of the record; with no XmlRoot attribute, the root element name defaults to the class
    /// name, History.
    /// </summary>
    public class History
    {
        [XmlElement("General")]
        public General General { get; set; }

        [XmlElement("Game")]
        public Game Game { get; set; }

        [XmlElement("Players")]
        public HistoryPlayers HistoryPlayers { get; set; }

        [XmlElement("Posts")]
        public Posts Posts { get; set; }

        [XmlElement("Betting")]
        public Betting Betting { get; set; }

        [XmlElement("Summary")]
        public Summary Summary { get; set; }
    }
    public class HistoryPlayers
    {
        [XmlElement("Player")]
        public List<HistoryPlayersPlayer> HistoryPlayersPlayer { get; set; }
    }
    /// <summary>
    /// Every attribute here is a string, so seat and stack values are not checked as numbers;
    /// SystemInfo carries key/value Items.
    /// </summary>
    public class HistoryPlayersPlayer
    {
        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("seat")]
        public string seat { get; set; }

        [XmlAttribute("beginstack")]
        public string beginstack { get; set; }

        [XmlAttribute("id")]
        public string id { get; set; }

        [XmlAttribute("ipaddress")]
        public string ipaddress { get; set; }

        [XmlAttribute("port")]
        public string port { get; set; }

        [XmlAttribute("proxyid")]
        public string proxyid { get; set; }

        [XmlElement("SystemInfo")]
        public SystemInfo SystemInfo { get; set; }
    }
    /// <summary>
    /// The lower-case value attribute and the element text Value are different properties, told
    /// apart only by case.
    /// </summary>
    public class Item
    {
        [XmlAttribute("key")]
        public string key { get; set; }

        [XmlAttribute("value")]
        public string value { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
    public class Jackpots
    {
        [XmlText]
        public string Value { get; set; }
    }
    /// <summary>
    /// The lower-case class and property names are used as they stand; the value attribute is an
    /// int and must be numeric.
    /// </summary>
    public class jackpotsincrement
    {
        [XmlAttribute("value")]
        public int value { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
    public class PhaseId
    {
        [XmlText]
        public int Value { get; set; }
    }
    public class Posts
    {
        [XmlElement("Player")]
        public List<PostsPlayer> PostsPlayer { get; set; }
    }
    /// <summary>
    /// Here amount and stackafter are plain ints, unlike the nullable proxies on Action. A missing
    /// attribute leaves them at 0, and blank text fails to parse.
    /// </summary>
    public class PostsPlayer
    {
        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("seat")]
        public int seat { get; set; }

        [XmlAttribute("type")]
        public string type { get; set; }

        [XmlAttribute("amount")]
        public int amount { get; set; }

        [XmlAttribute("stackafter")]
        public int stackafter { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
    /// <summary>
    /// The type attribute names the betting round as text; its actions sit inside one Actions
    /// wrapper.
    /// </summary>
    public class Round
    {
        [XmlAttribute("type")]
        public string type { get; set; }

        [XmlElement("Actions")]
        public Actions Actions { get; set; }
    }
    /// <summary>
    /// End-of-hand result: the final board, each player's outcome, and jackpot data.
    /// </summary>
    public class Summary
    {
        [XmlElement("Board")]
        public SummaryBoard SummaryBoard { get; set; }

        [XmlElement("Players")]
        public SummaryPlayers SummaryPlayers { get; set; }

        [XmlElement("jackpotsincrement")]
        public jackpotsincrement jackpotsincrement { get; set; }

        [XmlElement("Jackpots")]
        public Jackpots Jackpots { get; set; }
    }
    public class SummaryBoard
    {
        [XmlElement("Card")]
        public List<SummaryBoardCard> SummaryBoardCard { get; set; }
    }
    public class SummaryBoardCard
    {
        [XmlAttribute("index")]
        public int index { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
    public class SummaryPlayers
    {
        [XmlElement("Player")]
        public List<SummaryPlayersPlayer> SummaryPlayersPlayer { get; set; }
    }
    public class SummaryPlayersPlayer
    {
        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("id")]
        public int id { get; set; }

        [XmlAttribute("seat")]
        public int seat { get; set; }

        [XmlAttribute("bets")]
        public int bets { get; set; }

        [XmlAttribute("visualstack")]
        public int visualstack { get; set; }

        [XmlAttribute("ticketid")]
        public string ticketid { get; set; }

        [XmlAttribute("description")]
        public string description { get; set; }

        /// <summary>
        /// Written through showedString as the text true or false.
        /// </summary>
        [XmlIgnore]
        public bool showed { get; set; }
        [XmlAttribute("showed")]
        public string showedString
        {
            get
            {
                if (!showed)
                    return "false";
                return "true";
            }
            // Only the exact lower-case text "true" sets showed; "True", "1" or a missing
            // attribute leave it false.
            set { showed = (value == "true") ? true : false; }
        }

        [XmlAttribute("subscriptionId")]
        public int subscriptionId { get; set; }

        [XmlIgnore]
        public int? wins { get; set; }

        /// <summary>
        /// Same nullable round trip as Action.amountString: null is written as an empty string and
        /// read back as null.
        /// </summary>
        [XmlAttribute("wins")]
        public string winsString
        {
            get
            {
                if (wins != null)
                    return wins.Value.ToString(CultureInfo.InvariantCulture);
                return "";
            }
            set
            {
                if (String.IsNullOrWhiteSpace(value))
                    wins = null;
                else
                    wins = Convert.ToInt32(value);
            }
        }

        [XmlElement("Cards")]
        public Cards Cards { get; set; }

        [XmlElement("Client")]
        public Client Client { get; set; }

        [XmlElement("WinningCards")]
        public WinningCards WinningCards { get; set; }
    }
    public class SystemInfo
    {
        [XmlElement("Item")]
        public List<Item> Item { get; set; }
    }
    /// <summary>
    /// Converts element text to a DateTime and back using one fixed pattern.
    /// </summary>
    public class Timestamp
    {
        [XmlIgnore] 
        public DateTime Value { get; set; }

        [XmlText]
        public string ValueString
        {
            // H writes the hour with no leading zero, and T is copied as a literal, so hour 9,
            // minute 5, second 0 is written as T9:05:00.
            get { return Value.ToString("yyyy-MM-ddTH:mm:ss"); }
            // A null provider means the current culture is used; text that does not match the
            // pattern exactly throws FormatException.
            set { Value = DateTime.ParseExact(value, "yyyy-MM-ddTH:mm:ss", null); }
        }
    }
    public class WinningCards
    {
        [XmlElement("Card")]
        public List<WinningCardsCard> WinningCardsCard { get; set; }
    }
    public class WinningCardsCard
    {
        [XmlAttribute("index")]
        public int index { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
