/*
 * Declares every message the lobby server can push to a connected client over a WCF duplex
 * channel. ILobbyService names this interface as its CallbackContract, so the client implements it
 * and the server calls it on the same session. Every operation is one-way: the server does not
 * wait for the client to handle a message and gets no result or client fault back. Members fall
 * into account and session messages, lobby listings, balance and player info, per-table game
 * events keyed by an int tableId, and three responses keyed by a string tableId. Parameter names
 * form part of the wire message, so any rename or retype must be matched on the sending side.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace CalneFen
{
    public interface ILobbyCallback
    {
        /// <summary>
        /// WCF refuses to load a one-way operation that returns a value, so every member here must
        /// stay void.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ForceClientLogout(long messageCode);
        /// <summary>
        /// Nineteen account, balance and stack values arrive as separate parameters, sorted
        /// alphabetically rather than grouped by meaning, as in several other callbacks here;
        /// adding a field means adding a parameter on both ends.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UserDetails(bool admin, long advertId, bool allowMoneyTransfer, long avatar1, long avatar2, long balanceBonus, long balanceMoney, long balancePlay, string displayName, string moneySign, bool mustChangePassword, string name, string password, bool personalAdvertising, int skinId, long stackBonus, long stackMoney, long stackPlay, long userId);
        [OperationContract(IsOneWay = true)]
        void InactivityTimeout(long inactivityTimeout);
        //lobby info
        [OperationContract(IsOneWay = true)]
        void ServerTime(LobbyInfoEnet lobbyInfoEnet);
        [OperationContract(IsOneWay = true)]
        void TournamentEvents(List<TournamentEvent> events);
        [OperationContract(IsOneWay = true)]
        void AllTablesReceivedEvents(long badBeatAmount, TournamentMode groupType, long onlinePlayers, long playersInChat, long runningTables, long runningTours);
        [OperationContract(IsOneWay = true)]
        void CashTables(List<CashTable> tables);
        [OperationContract(IsOneWay = true)]
        void TablePassword(int tableId, string tableName);
        [OperationContract(IsOneWay = true)]
        void TournamentRegisteredPlayers(TablePlayersEnet tablePlayers);
        [OperationContract(IsOneWay = true)]
        void TournamentInfoUpdate(int tableId);
        [OperationContract(IsOneWay = true)]
        void TournamentLobby(TournamentDetailsEnet tournamentDetails);
        [OperationContract(IsOneWay = true)]
        void TournamentRegistrationForm(TourRegistrationInfoEnet tourRegistrationInfoEnet);
        [OperationContract(IsOneWay = true)]
        void TournamentTables(TourTablesEnet tourTables);
        [OperationContract(IsOneWay = true)]
        void TournamentTablePlayers(TablePlayersEnet tablePlayersEnet);
        [OperationContract(IsOneWay = true)]
        void JoinFastPokerResponse(JoinFastPokerResponseInfoEnet joinFastPokerResponse);
        [OperationContract(IsOneWay = true)]
        void LeaveFastPokerResponse(long currencyId, int errorCode, long instanceId, long refund);
        [OperationContract(IsOneWay = true)]
        void ConfirmJoinFastPokerResponse(int errorCode, long instanceId);
        [OperationContract(IsOneWay = true)]
        void TournamentAwardDetail(long tourId, List<TournamentAwardDetailEnet> TournamentAwardDetailList);
        [OperationContract(IsOneWay = true)]
        void TournamentPlayersUpdate(TablePlayersEnet tablePlayers);
        [OperationContract(IsOneWay = true)]
        void FastPokerPlayerInfo(long InstanceId, long LatestUpdate, List<FastPokerPlayerInfoEnet> fastPokerPlayers);
        [OperationContract(IsOneWay = true)]
        void ClientIncompatible(int messageCode);
        [OperationContract(IsOneWay = true)]
        void PlayerUnregisterFromTournament(long CurrencyId, long ErrorCode, long Refund, long TournamentId);
        [OperationContract(IsOneWay = true)]
        void NotifySeatReady(NotifySeatReadyInfoEnet notifySeatReadyInfo);
        [OperationContract(IsOneWay = true)]
        void TournamentRegistrationResult(long MessageId, long RegClientId, long TourId);
        [OperationContract(IsOneWay = true)]
        void NickUpdated(long ClientId, string NickName, long SkinId, byte UpdateResult);
        [OperationContract(IsOneWay = true)]
        void BuyoutFailed(long CaseId);
        [OperationContract(IsOneWay = true)]
        void UserToken(string token);
        [OperationContract(IsOneWay = true)]
        void PlayerRankingUpdate(int newRankingValue);
        [OperationContract(IsOneWay = true)]
        void GetPlayerCashTablesResponse(List<PlayerCashTableInfo> tables);
        [OperationContract(IsOneWay = true)]
        void GetPlayerTournamentEventsResponse(List<string> events);
        [OperationContract(IsOneWay = true)]
        void Close();

        //api v2
        [OperationContract(IsOneWay = true)]
        void GetBalanceResponse(long balanceMoney, long balanceBonus, long balancePlay, long stackBonus, long stackMoney, long stackPlay);
        [OperationContract(IsOneWay = true)]
        void PlayerInfo(PlayerInfoEnet playerInfoEnet);

        // table callbacks
        [OperationContract(IsOneWay = true)]
        void ServerReply(bool infoMessage, bool closeAllWindows, long messageCode);
        [OperationContract(IsOneWay = true)]
        void TableConnectionInfo(TableConnectionInfoEnet tableConnectionInfo);
        [OperationContract(IsOneWay = true)]
        void ClientValidation(TableStateInfoEnet tableStateInfoEnet);
        [OperationContract(IsOneWay = true)]
        void AamsInfo(int tableId, string AamsId, long IssueDate);
        [OperationContract(IsOneWay = true)]
        void AamsTicketId(int tableId, string ticketId);
        [OperationContract(IsOneWay = true)]
        void SeatReservedInfo(int tableId, byte Seat, string PlayerName);
        [OperationContract(IsOneWay = true)]
        void ClientCashBuyIn(ClientCashBuyInInfo clientCashBuyInInfo);
        [OperationContract(IsOneWay = true)]
        void TableConfiguration(TableConnectionInfoEnet tableConnectionInfo);
        [OperationContract(IsOneWay = true)]
        void SeatTaken(int tableId, int stack, int chips, byte seat, string playerName, bool sitOut, bool waitBb, long customAvatar, 
        long avatar2d, long avatar3d);
        [OperationContract(IsOneWay = true)]
        void TablePing(int tableId, long currentPingTime);
        [OperationContract(IsOneWay = true)]
        void PlayerFocus(int tableId, byte seatIndex, long serverTime, long timeLeft, long timeMax, byte gameState);
        [OperationContract(IsOneWay = true)]
        void PlayerReply(PlayerReply playerReply);
        [OperationContract(IsOneWay = true)]
        void TableHolecards(int tableId, int holeCardsCount, bool[] seatsPlaying);
        /// <summary>
        /// potIndex is a byte; the int constants in PotIndex (0 to 2) convert to byte implicitly
        /// because they are constants in range, but a non-constant int needs an explicit cast.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PotUpdate(int tableId, byte potIndex, int potAmount, int potRake, int[] playerChipsPot, int[] playerChipsLeft);
        /// <summary>
        /// handId is a double, while ILobbyService.PacketAcknowledgement takes a long handId, so
        /// echoing it back needs an explicit conversion that drops any fraction, e.g. 1234.0
        /// becomes 1234.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void HandAndDealer(int tableId, short dealerPos, double handId, bool isHeadsUp, SeatState[] seatState);
        [OperationContract(IsOneWay = true)]
        void Board(int tableId, byte[] byteArray, char[] cards);
        [OperationContract(IsOneWay = true)]
        void ShowPlayerCards(int tableId, int cardCount, char[] cards, byte seatIndex);
        [OperationContract(IsOneWay = true)]
        void HandEnd(int tableId, bool noLowHand);
        [OperationContract(IsOneWay = true)]
        void PotToWinner(int tableId, int[] amount, bool highPot, bool isSplit, bool LowPot, byte potIndex);
        [OperationContract(IsOneWay = true)]
        void StackUpdate(int tableId, int[] stack);
        [OperationContract(IsOneWay = true)]
        void ClientHoleCards(int tableId, int cardCount, char[] cards, byte seat);
        [OperationContract(IsOneWay = true)]
        void SeatEmpty(int tableId, bool isMoved, byte seatIndex);
        [OperationContract(IsOneWay = true)]
        void SeatChangeSitout(int tableId, bool isSitout, byte seatIndex);
        [OperationContract(IsOneWay = true)]
        void ClientConnectionRestored(SeatTakenInfoEnet seatTakenInfoEnet);
        [OperationContract(IsOneWay = true)]
        void ChatMessage(int tableId, int seatIndex, string key, string playerName,bool isPlayer);
        [OperationContract(IsOneWay = true)]
        void AdminChatMessage(int tableId, string key, MessageTypeEnet messageTypeEnet, string playerName, bool isPlayer);
        [OperationContract(IsOneWay = true)]
        void PlayerHoldCardsForHistory();
        [OperationContract(IsOneWay = true)]
        void PlayerSitOutChange(SeatTakenInfoEnet seatTakenInfoEnet);
        [OperationContract(IsOneWay = true)]
        void ClientFocus(ClientFocusInfoEnet clientFocusInfoEnet);
        [OperationContract(IsOneWay = true)]
        void HandHistory(CalneFen.HandHistory.History history);
        [OperationContract(IsOneWay = true)]
        void HandCancelled(int tableId, bool isBetsReturned);
        [OperationContract(IsOneWay = true)]
        void PlayersRebuy(int tableId, bool[] bSeatRebuy, long rebuyTime);
        [OperationContract(IsOneWay = true)]
        void ServerMessage(int tableId, bool infoMessage, byte messageCode);
        /// <summary>
        /// moneySign is a char here but a byte in PlayerFinished and a string in UserDetails and
        /// BalanceToLow, so each handler must read it by its own type.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SeatRebuy(int tableId, int chipAmount, char moneySign, int rebuyCost, byte seat, int stack, byte status);
        [OperationContract(IsOneWay = true)]
        void SeatConnectedChange(int tableId, long extraTime, bool isConnected, byte seatIndex);
        /// <summary>
        /// TimeBank and TimeBankInfo have identical parameters; WCF tells them apart only by
        /// operation name, so their handlers are easy to mix up.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TimeBank(int tableId, byte seatIndex, long TimeLeft);
        [OperationContract(IsOneWay = true)]
        void TimeBankInfo(int tableId, byte seatIndex, long TimeLeft);
        [OperationContract(IsOneWay = true)]
        void SeatUncalledBet(int tableId, int chips, byte seat, int stack, int uncalled);
        [OperationContract(IsOneWay = true)]
        void HighlightCards(int tableId, bool lowCards, int[] mask);
        [OperationContract(IsOneWay = true)]
        void BalanceToLow(int tableId, long clientBalance, long minimumBuyin, string moneySign);
        [OperationContract(IsOneWay = true)]
        void PlayerFinished(int tableId, int finishPosition, byte moneySign, byte seatIndex, string ticketDescription, int winAmount, long winTicketId);
        [OperationContract(IsOneWay = true)]
        void BlindLevelChange(int tableId, BlindLevelEnet blindLevelEnet);
        [OperationContract(IsOneWay = true)]
        void BlindLevelInfo(int tableId, BlindLevelInfoEnet blindLevelInfo);
        [OperationContract(IsOneWay = true)]
        void TournamentMessage(int tableId, TournamentMessageEnetType messageType, int[] paramsMessage);
        [OperationContract(IsOneWay = true)]
        void ReconnectTable(int tableId, int newTableId);
        [OperationContract(IsOneWay = true)]
        void TableClosed(int tableId, int reason);
        [OperationContract(IsOneWay = true)]
        void AamsError(int tableId, long errorCode, long playerId, short reason);
        [OperationContract(IsOneWay = true)]
        void PopupMessage(int tableId, string message, short priority, long targetTourId, int timeout, short type);

        /// <summary>
        /// Unlike the table callbacks above, which key tables by int, these three key by a string
        /// tableId, matching the string argument of ILobbyService.GetTableConfiguration, GetPlayers
        /// and GetWaitingPlayers.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetTableConfigurationResponse(string tableId, TournamentInfoEnet tournamentInfoEnet);
        [OperationContract(IsOneWay = true)]
        void GetPlayersResponse(string tableId, TablePlayersEnet tableListEnet);
        [OperationContract(IsOneWay = true)]
        void GetWaitingPlayersResponse(string tableId, List<PlayerEnet> waitingPlayers);
    }
}
