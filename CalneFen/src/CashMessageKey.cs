/*
 * String keys that name the kinds of table messages exchanged with the peer. Each value must equal
 * the peer's text exactly, including case, because incoming message names are compared against
 * these constants. Since they are const, their values are compiled into any calling assembly, so
 * changing one means rebuilding its callers.
 */
namespace CalneFen
{
  public static class CashMessageKey
  {
    public const string PLAYER_REPLY = "PlayerReply";
    public const string TABLE_HOLECARDS = "TableHolecards";
    public const string PLAYER_FOCUS = "PlayerFocus";
    public const string POT_UPDATE = "PotUpdate";
    /// <summary>
    /// The constant is named TABLE_STATE, but the text it carries is ClientValidation; match on the
    /// value.
    /// </summary>
    public const string TABLE_STATE = "ClientValidation";
    public const string HAND_AND_DEALER = "HandAndDealer";
    public const string BOARD = "Board";
    public const string SHOW_PLAYER_CARDS = "ShowPlayerCards";
    public const string HAND_END = "HandEnd";
    public const string POT_TO_WINNER = "PotToWinner";
    public const string STACK_UPDATE = "StackUpdate";
    public const string CLIENT_HOLECARDS = "ClientHoleCards";
    /// <summary>
    /// The text carries an Info suffix that the constant name lacks.
    /// </summary>
    public const string SEAT_RESERVED = "SeatReservedInfo";
    public const string CLIENT_CASH_BUYIN = "ClientCashBuyIn";
    public const string SEAT_EMPTY = "SeatEmpty";
    public const string SEAT_TAKEN = "SeatTaken";
    public const string SEAT_CHANGE_SITOUT = "SeatChangeSitout";
    public const string HAND_CANCELLED = "HandCancelled";
    public const string PLAYERS_REBUY = "PlayersRebuy";
    public const string SERVER_MESSAGE = "ServerMessage";
    public const string SERVER_REPLY = "ServerReply";
    public const string SEAT_REBUY = "SeatRebuy";
    public const string SEAT_CONNECTED_CHANGE = "SeatConnectedChange";
    public const string CLIENT_CONNECTION_RESTORED = "ClientConnectionRestored";
    public const string CHAT_MESSAGE = "ChatMessage";
    /// <summary>
    /// SEAT_TIME_BANK carries TimeBank, while the next key carries TimeBankInfo; the two are
    /// distinct messages.
    /// </summary>
    public const string SEAT_TIME_BANK = "TimeBank";
    public const string SEAT_TIME_BANK_REQUEST = "TimeBankInfo";
    public const string SEAT_UNCALLED_BET = "SeatUncalledBet";
    public const string HIGHLIGHT_CARDS = "HighlightCards";
    public const string BALANCE_TO_LOW = "BalanceToLow";
    public const string PLAYER_FINISHED = "PlayerFinished";
    /// <summary>
    /// Use the constant as spelled: its name reads BIND, but its value is BlindLevelChange.
    /// </summary>
    public const string BIND_LEVEL_CHANGE = "BlindLevelChange";
    public const string TOURNAMENT_MESSAGE = "TournamentMessage";
    public const string RECONNECT_TABLE = "ReconnectTable";
    public const string TABLE_CLOSED= "TableClosed";
    public const string ADMIN_MESSAGE = "AdminChatMessage";
    public const string PLAYER_SITOUT_CHANGE = "PlayerSitOutChange";
    public const string CLIENT_FOCUS = "ClientFocus";
    /// <summary>
    /// The text is AamsInfo, not an Id form of the constant's name.
    /// </summary>
    public const string SET_AAMS_ID = "AamsInfo";
    public const string TABLE_PING = "TablePing";
    public const string SET_AAMS_TICKET_ID = "AamsTicketId";
    public const string BLIND_LEVEL_INFO = "BlindLevelInfo";
  }
}
