/*
 * String constants naming server events, most of them equal to the name of an ILobbyCallback
 * operation, e.g. USER_DETAILS is "UserDetails" and CASH_TABLES is "CashTables". Some constant
 * names differ from their values, as with PLAYER_BALANCE holding "GetBalanceResponse" and
 * TOURNAMENT_INFO holding "GetTableConfigurationResponse", so matching goes by value. Being const,
 * each value is compiled into any assembly that reads it, so after changing one every referencing
 * assembly needs rebuilding.
 */
namespace CalneFen
{
    public static class LobbyMessageKey
    {
        // Events from server
        public const string HANDSHAKEPARAMETER = "HandShakeParameter";
        /// <summary>
        /// ILobbyCallback has no operation by this name; ILobbyService.Login returns its result
        /// directly as LoginMgResult.
        /// </summary>
        public const string LOGIN_RESPONSE = "LoginResponse";
        public const string FAST_LOGIN_RESPONSE = "FastLoginResponse";
        public const string ALL_TABLES_RECEIVED = "AllTablesReceivedEvents";
        public const string FORCE_CLIENT_LOGOUT = "ForceClientLogout";
        public const string TABLE_UPDATE = "TableUpdate";
        public const string CASH_TABLES = "CashTables";
        public const string CASH_TABLES_FAST = "CashTablesFast";
        public const string SITANDGO_TABLES = "SitAndGoTables";
        public const string TOUR_TABLES = "TourTables";
        public const string TOUR_TABLES_FAST = "TourTablesFast";
        public const string SPIN_TABLES = "SpinTables";
        public const string SPIN_TABLES_FAST = "SpinTablesFast";
        public const string TABLE_PLAYERS = "TablePlayers";
        /// <summary>
        /// The value is plural, matching the ILobbyCallback.GetPlayersResponse operation, though
        /// the constant name is singular.
        /// </summary>
        public const string GET_PLAYER_RESPONSE = "GetPlayersResponse";
        public const string SERVER_REPLY = "ServerReply";
        public const string USER_DETAILS = "UserDetails";
        public const string INACTIVITY_TIMEOUT = "InactivityTimeout";
        public const string SERVER_TIME = "ServerTime";
        public const string TABLE_CONNECTION_INFO = "TableConnectionInfo";
        public const string TOURNAMENT_LOBBY = "TournamentLobby";
        public const string PLAYER_BALANCE = "GetBalanceResponse";
        public const string TABLE_PASSWORD = "TablePassword";
        public const string TOURNAMENT_REGISTERED_PLAYERS = "TournamentRegisteredPlayers";
        public const string TOURNAMENT_INFO_UPDATE = "";
        public const string TOURNAMENT_REGISTRATION_FORM = "TournamentRegistrationForm";
        public const string TOURNAMENT_TABLES = "TournamentTables";
        public const string TOURNAMENT_TABLE_PLAYERS = "TournamentTablePlayers";
        public const string JOIN_FASTPOKER_RESPONSE = "";
        public const string LEAVE_FASTPOKER_RESPONSE = "";
        public const string CONFIRM_JOIN_FASTPOKER_RESPONSE = "";
        /// <summary>
        /// Names the callback whose second parameter is a TournamentInfoEnet, even though the
        /// operation is called a table configuration response.
        /// </summary>
        public const string TOURNAMENT_INFO = "GetTableConfigurationResponse";
        public const string TOURNAMENT_AWARD_DETAILS = "TournamentAwardDetail";
        public const string TOURNAMENT_PLAYERS_UPDATE = "";
        public const string FASTPOKER_PLAYERS_RESPONSE = "";
        public const string INCOMPATIBLE_CLIENT = "";
        public const string PLAYER_UNREGISTER_FROM_TOURNAMENT = "PlayerUnregisterFromTournament";
        /// <summary>
        /// ILobbyCallback has no Pong operation, and ILobbyService.Ping is one-way.
        /// </summary>
        public const string PONG = "Pong";
        public const string NOTIFY_SEAT_READY = "NotifySeatReady";
        public const string TOURNAMENT_REGISTRATION_RESULT = "TournamentRegistrationResult";
        public const string SPINGO_INFO_DETAILS = "SpinGoInfoDetails";
        public const string NICK_NAME_UPDATED = "";
        public const string AAMS_ERROR = "AamsError";
        public const string HAND_HISTORY = "HandHistory";
        public const string BAD_BEAT_JACKPOT = "BadBeatJackpot";
        public const string BUYOUT_FAILED = "BuyoutFailed";
        public const string USER_TOKEN = "UserToken";
        public const string PLAYER_INFO = "PlayerInfo";
        public const string POPUP_MESSAGE = "PopupMessage";
        public const string CLOSE = "Close";
        public const string CLIENT_VALIDATION = "ClientValidation";
    }
}
