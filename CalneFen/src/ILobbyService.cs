/*
 * Defines the requests a client sends to the lobby server over a WCF session that also carries
 * ILobbyCallback messages back. GetHandShakeParameter and Login are request-reply; every other
 * operation is one-way, so the client learns any outcome only through a later callback on the same
 * session. Table ids and most tournament ids travel as strings here, unlike the int and long ids
 * used in the callbacks.
 */
using System.ServiceModel;

namespace CalneFen
{
      /// <summary>
      /// SessionMode.Required rejects bindings without sessions, and the callback contract needs a
      /// duplex binding; the Namespace literal equals SoapConstants.LOBBYDATACONTRACTNAMESPACE but
      /// is written out, so changing one does not change the other.
      /// </summary>
      [ServiceContract(Namespace = "http://services.pokerhost.example/lobby/", SessionMode = SessionMode.Required, CallbackContract = typeof(ILobbyCallback))]
    public interface ILobbyService
    {
        /// <summary>
        /// Request-reply despite returning void: the client call blocks until the server finishes,
        /// and server faults reach the caller.
        /// </summary>
        [OperationContract]
        void GetHandShakeParameter();
        /// <summary>
        /// The only operation that returns data directly; every later result comes through
        /// ILobbyCallback.
        /// </summary>
        [OperationContract]
        LoginMgResult Login(LoginRequest request);
        /// <summary>
        /// From here on each request is one-way: the call returns once the message is sent, and a
        /// server error does not surface at the call site.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetBalance();
        [OperationContract(IsOneWay = true)]
        void GetPlayerCashTables();
        [OperationContract(IsOneWay = true)]
        void GetPlayerCashTablesFast(long groupLastUpdate);
        [OperationContract(IsOneWay = true)]
        void GetPlayerSitAndGoTables();
        [OperationContract(IsOneWay = true)]
        void GetPlayerTournamentTables();
        [OperationContract(IsOneWay = true)]
        void Ping();
        [OperationContract(IsOneWay = true)]
        void PacketAcknowledgement(long handId);

        [OperationContract(IsOneWay = true)]
        void GetTableConnectionInfo(string tableId);
        [OperationContract(IsOneWay = true)]
        void GetTableConnectionInfoPassword(string tableId, string password);
        [OperationContract(IsOneWay = true)]
        void GetClientValidation(string eventId, string packetId);
        [OperationContract(IsOneWay = true)]
        void GetClientValidationForReconnect(string eventId, string packetId);
        [OperationContract(IsOneWay = true)]
        void Reconnect(string eventId, string packetId);
        [OperationContract(IsOneWay = true)]
        void GetPlayerInfo();
        [OperationContract(IsOneWay = true)]
        void GetTableConfiguration(string tableId);
        /// <summary>
        /// seatIndex is a string here, while LeaveTable, ClientSitOut and others take a byte, e.g.
        /// seat 3 goes as "3" here but as (byte)3 to LeaveTable.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetClientRequestSeat(string tableId, string seatIndex);
        /// <summary>
        /// All three arguments are strings, unlike ClientConfirmsRebuy below, which takes the same
        /// tableId with a byte seat and an int amount.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetClientConfirmsRebuy(string tableId, string seatIndex, string amount);
        [OperationContract(IsOneWay = true)]
        void GetTablePing(string tableId);
        [OperationContract(IsOneWay = true)]
        void GetPlayers(string tableId);
        [OperationContract(IsOneWay = true)]
        void GetWaitingPlayers(string tableId);
        /// <summary>
        /// The action is a NetServerSeatReplyEnet value and travels with an int amount in a single
        /// one-way message.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetClientActionReply(string tableId, byte clientSeatIndex, NetServerSeatReplyEnet reply, int amount);
        [OperationContract(IsOneWay = true)]
        void CancelBuyIn(string tableId, byte seatIndex);
        [OperationContract(IsOneWay = true)]
        void ClientSitOut(string tableId, byte seatIndex, bool sitOut);
        [OperationContract(IsOneWay = true)]
        void ClientConfirmsRebuy(string tableId, byte seatIndex, int amount);
        [OperationContract(IsOneWay = true)]
        void LeaveTable(string tableId, byte clientSeatIndex);
        [OperationContract(IsOneWay = true)]
        void ClientRequestRebuy(string tableId, byte clientSeatIndex);
        [OperationContract(IsOneWay = true)]
        void SendChatMessage(string tableId, string mess);
        [OperationContract(IsOneWay = true)]
        void ClientPreferences(string tableId, bool autoPost, bool autoMuckWin, bool autoMuckLose);
        [OperationContract(IsOneWay = true)]
        void ClientRequestsExtraTime(string tableId, byte seatIndex);
        [OperationContract(IsOneWay = true)]
        void TablePingResponse(string tableId);
        [OperationContract(IsOneWay = true)]
        void ChangeWaitForBigBlind(string tableId, bool waitForBb);
        [OperationContract(IsOneWay = true)]
        void ClientConfirmsFocus(string tableId, long serverTime);
        [OperationContract(IsOneWay = true)]
        void RequestSatusData();
        [OperationContract(IsOneWay = true)]
        void JoinWaitingList(string tableId, bool join);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentLobbyUpdate(string tourId);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentRegisteredPlayerList(string tourId);
        [OperationContract(IsOneWay = true)]
        void TournamentRegister(string tourId, bool clientRegistered);
        [OperationContract(IsOneWay = true)]
        void TournamentConfirmRegister(string tourId, bool ticket, bool balance, int buyIn, int fee, long TourDollarsAmount, string password);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentTables(string tourId);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentTablePlayers(string tourId, string tableId, long tableIndex);
        [OperationContract(IsOneWay = true)]
        void JoinFastPokerRequest(long instanceId);
        [OperationContract(IsOneWay = true)]
        void LeaveFastPokerRequest(long instanceId);
        [OperationContract(IsOneWay = true)]
        void ConfirmJoinFastPokerRequest(long instanceId, long amount, int tableCount);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentInfo(string tourId);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentInfoAwards(string tourId, long awardHeaderId);
        [OperationContract(IsOneWay = true)]
        void RequestTournamentPlayersUpdate(string tourId, long lastUpdate);
        [OperationContract(IsOneWay = true)]
        void FastPokerPlayersRequest(long instanceId, long lastUpdate);
        /// <summary>
        /// groupType uses TournamentMode, the same type AllTablesReceivedEvents reports back as its
        /// groupType.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RequestLobbyListUpdatePerGame(TournamentMode groupType, bool playMoney, long nextSegment);
    }
}
