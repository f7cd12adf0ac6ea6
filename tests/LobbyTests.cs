using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneFen;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job of the lobby client, through BindingLobbyService against the lobby stand-in.
    /// </summary>
    public class LobbyTests : LobbyTest
    {
        [Fact]
        public void LoginRaisesTheResultThenAsksPlayerInfoAndStartsPingAndPolls()
        {
            // The handler is subscribed before Start so that the login result cannot be raised
            // before anything is listening.
            var login = Capture<LoginMgResult>(h => lobby.LoginResponseAction += h);
            Start();

            Assert.Equal("mrossi82", (string)Request("Login")["request"]["Username"]);
            // The result comes from the data file's answer to Login, which must be OK for the
            // follow-up requests to be sent.
            Until(() => login.Count == 1);
            Assert.Equal(LoginMgResult.RESULT_OK, login[0].result);
            // Each Request waits until that action has been recorded, so these lines prove that
            // player info, both table-list requests and a ping went out after the login, but not
            // in what order.
            Request("GetPlayerInfo");
            Request("GetPlayerCashTablesFast");
            Request("GetPlayerTournamentTablesFast");
            Request("Ping");
        }

        [Fact]
        public void RequestsSentFromSeveralThreadsAtOnceAllReachTheServer()
        {
            LogIn();
            // Eight workers each call SetAvatar 40 times, so 8 × 40 = 320 requests must be
            // recorded. A frame that is lost or garbled by concurrent sends leaves the count
            // short, and the wait times out.
            Parallel.For(0, 8, new ParallelOptions { MaxDegreeOfParallelism = 8 }, _ =>
            {
                for (var i = 0; i < 40; i++)
                    lobby.SetAvatar(1, 2);
            });

            Until(() => server.Requests.Count(r => r.Action == "SetAvatar") == 320);
        }

        [Fact]
        public void AStickyRestartWithNoIntentDoesNotCrash()
        {
            // A null intent stands for a restart that carries no extras. The call must return, and
            // a Login must still go out.
            lobby.OnStartCommand(null, 0, 1);

            Request("Login");
        }

        [Fact]
        public void ASecondStartCommandHandlesEachMessageOnce()
        {
            var pong = Capture<string>(h => lobby.PongAction += h);
            LogIn();
            // Start is called a second time after the login. One Ping must then give exactly one
            // pong, and the 300 ms pause gives a duplicated handler time to raise a second pong
            // before Assert.Single.
            Start();

            lobby.Ping();
            Until(() => pong.Count > 0);
            Thread.Sleep(300);
            Assert.Single(pong);
        }

        [Fact]
        public void ARefusedLoginStartsNothing()
        {
            Answer("Login", "LoginResponse", new { result = 1 });
            var login = Capture<LoginMgResult>(h => lobby.LoginResponseAction += h);
            Start();

            Until(() => login.Count == 1);
            Assert.Equal(1, login[0].result);
            // After 1.5 s every recorded request must still be a Login, which shows that nothing
            // was sent after the refusal.
            Thread.Sleep(1500);
            Assert.All(server.Requests, r => Assert.Equal("Login", r.Action));
        }

        [Fact]
        public void TheFastLoginExtraSendsTheFastLogin()
        {
            var login = Capture<LoginMgResult>(h => lobby.LoginResponseAction += h);
            // With the extra set, the login must go out as FastLogin, and player info must still
            // be requested once the result arrives.
            Start(fastLogin: true);

            Assert.Equal("mrossi82", (string)Request("FastLogin")["request"]["Username"]);
            Until(() => login.Count == 1);
            Request("GetPlayerInfo");
        }

        [Fact]
        public void WithNoServerTheCountDownClosesWithTimeout()
        {
            server.Dispose();
            var close = Capture<string>(h => lobby.CloseAction += h);
            Start();

            Until(() => close.Count == 1, 30);
            Assert.Equal("Timeout", close[0]);
        }

        [Fact]
        public void AFastUpdateIsMergedIntoTheCashListAndItsLastUpdateIsSentNext()
        {
            server.Answers.Remove("GetPlayerCashTablesFast");
            var cash = Capture<List<CashTable>>(h => lobby.CashTableAction += h);
            LogIn();

            server.Push("CashTables", new { groupLastUpdate = 1001, tables = new[] { new { ID = "1", Name = "Roma" }, new { ID = "2", Name = "Milano" }, new { ID = "3", Name = "Napoli" } } });
            server.Push("AllTablesReceivedEvents", new { groupType = 0 });
            Until(() => cash.Count == 1);
            // A list is raised only after AllTablesReceivedEvents for group 0. Worked through: the
            // first push gives tables 1, 2 and 3. The fast update renames 1, removes 2 and adds 4,
            // so the merged order is 1, 3, 4, and groupLastUpdate moves from 1001 to 1002.
            server.Push("CashTablesFast", new { groupLastUpdate = 1002, tables = new object[] { new { ID = "1", Name = "Roma 2" }, new { ID = "2", Removed = true }, new { ID = "4", Name = "Bari" } } });
            server.Push("AllTablesReceivedEvents", new { groupType = 0 });
            Until(() => cash.Count == 2);

            Assert.Equal(new[] { "Roma", "Milano", "Napoli" }, cash[0].Select(t => t.Name));
            Assert.Equal(new[] { "Roma 2", "Napoli", "Bari" }, cash[1].Select(t => t.Name));
            // Asking for the fast list again must carry the last merged groupLastUpdate, whose
            // string form is 1002.
            lobby.GetPlayerCashTablesFast(0);
            Until(() => server.Requests.Any(r => r.Action == "GetPlayerCashTablesFast" && (string)r.Body["groupLastUpdate"] == "1002"));
        }

        [Fact]
        public void AnAfternoonServerTimeStillPublishesTheList()
        {
            server.Answers.Remove("GetPlayerCashTablesFast");
            var cash = Capture<List<CashTable>>(h => lobby.CashTableAction += h);
            LogIn();

            // The server time is an afternoon hour in 24-hour form with a trailing space, and the
            // list must still be raised.
            server.Push("AllTablesReceivedEvents", new { groupType = 0, serverDateTime = "2026-12-14 15:30:00 " });
            Until(() => cash.Count == 1);
        }

        [Fact]
        public void TheTournamentAndSpinGroupsRaiseTheirLists()
        {
            var tour = Capture<List<CashTable>>(h => lobby.TourTableAction += h);
            var spin = Capture<bool>(h => lobby.SpinTableAction += h);
            LogIn();

            // The tournament and spin lists come from the data file's answers to the login's
            // requests. The test waits for any raise with two entries and then checks the names of
            // the last raise.
            Until(() => tour.Any(t => t.Count == 2));
            Assert.Equal(new[] { "Domenica 10K", "Freeroll Serale" }, tour.Last().Select(t => t.Name));
            Until(() => spin.Count > 0);
            Assert.True(spin[0]);
            // The processor must hold exactly one spin table, with ID 301.
            Assert.Equal("301", lobby.processor.spinTableList.Single().ID);
        }

        [Fact]
        public void ACashListLargerThanATlsRecordArrivesWhole()
        {
            server.Answers.Remove("GetPlayerCashTablesFast");
            var cash = Capture<List<CashTable>>(h => lobby.CashTableAction += h);
            LogIn();

            // Each name has more than 200 characters, so the 300 tables make a body of roughly 70
            // KB. That is well over the 16 KB a TLS record can carry, so the client has to join
            // several reads into one envelope.
            var tables = Enumerable.Range(1, 300).Select(i => new { ID = i.ToString(), Name = "Tavolo " + i + new string('x', 200) }).ToArray();
            server.Push("CashTables", new { groupLastUpdate = 1, tables });
            server.Push("AllTablesReceivedEvents", new { groupType = 0 });

            Until(() => cash.Count == 1);
            Assert.Equal(300, cash[0].Count);
        }

        [Fact]
        public void AccountDataReachesItsActionsAndTheProcessor()
        {
            var details = Capture<UserDetails>(h => lobby.UserDetailsAction += h);
            var info = Capture<PlayerInfoEnet>(h => lobby.PlayerInfoAction += h);
            var balance = Capture<PlayerBalance>(h => lobby.GetBalanceResponseAction += h);
            var handShake = Capture<HandShakeParameter>(h => lobby.HandShakeAction += h);
            var inactivity = Capture<long>(h => lobby.InactivityTimeoutAction += h);
            var logout = Capture<long>(h => lobby.ForceClientLogoutAction += h);
            Start();

            // The login's answers from the data file must fill both user details and player info.
            // Assert.Same checks that the processor keeps the very object that was raised.
            Until(() => details.Count == 1 && info.Count == 1);
            Assert.Equal("Mario", details[0].displayName);
            Assert.Equal("Mario", info[0].NickName);
            Assert.Same(info[0], lobby.processor.playerInfo);

            // The balance answer is checked through the processor's stored user details rather
            // than the raised PlayerBalance, so the reply must update those details.
            lobby.GetBalance();
            Until(() => balance.Count == 1);
            Assert.Equal(148000, lobby.processor.userDetails.balanceMoney);
            Assert.Equal(2000, lobby.processor.userDetails.stackMoney);

            // The handshake answer is set before the call so that the reply carries version 1.2.
            // The two pushes that follow arrive unasked on the same connection.
            Answer("GetHandShakeParameter", "HandShakeParameter", new { ClientVersion = "1.2", ClientMustRefreshApp = "false" });
            lobby.GetHandShakeParameter();
            server.Push("InactivityTimeout", new { inactivityTimeout = 600 });
            server.Push("ForceClientLogout", new { messageCode = 3 });
            Until(() => handShake.Count == 1 && inactivity.Count == 1 && logout.Count == 1);
            Assert.Equal("1.2", handShake[0].ClientVersion);
            Assert.Equal(600, inactivity[0]);
            Assert.Equal(3, logout[0]);
        }

        [Fact]
        public void BareUserDetailsAreReadAsWellAsWrappedOnes()
        {
            var details = Capture<UserDetails>(h => lobby.UserDetailsAction += h);
            LogIn();

            // This body has no wrapping property. The login already raised one set of details, so
            // this is the second, and it must replace the processor's details.
            server.Push("UserDetails", new { displayName = "Bare", balanceMoney = 10 });
            Until(() => details.Count == 2);
            Assert.Equal("Bare", details[1].displayName);
            Assert.Same(details[1], lobby.processor.userDetails);
        }

        [Fact]
        public void APingIsAnsweredWithAPong()
        {
            var pong = Capture<string>(h => lobby.PongAction += h);
            LogIn();

            lobby.Ping();
            Until(() => pong.Count > 0);
        }

        [Fact]
        public void TheServerEndingTheConnectionRaisesOneRestart()
        {
            var restart = Capture<string>(h => lobby.RestartAction += h);
            LogIn();

            // End sends the end record (0x07) to the client. The two pings after the pause go out
            // on that ended connection. After another 300 ms exactly one restart, with the
            // expected text, must have been raised, not one per failure.
            server.End();
            Thread.Sleep(300);
            lobby.Ping();
            lobby.Ping();
            Until(() => restart.Count > 0);
            Thread.Sleep(300);
            Assert.Equal(new[] { "Connessione persa o cambiata" }, restart);
        }

        [Fact]
        public void TheServerDroppingTheConnectionRaisesARestart()
        {
            var restart = Capture<string>(h => lobby.RestartAction += h);
            LogIn();

            server.Dispose();
            Until(() => { lobby.Ping(); return restart.Count > 0; }, 5);
        }

        [Fact]
        public async Task ReconnectClientSendsDisposeAndLogsInAgain()
        {
            LogIn();

            // The reconnect must send Dispose on the old connection and then log in again, giving
            // two Login requests in all.
            await lobby.ReconnectClient("test");

            Request("Dispose");
            Until(() => server.Requests.Count(r => r.Action == "Login") == 2);
        }

        [Fact]
        public async Task ASecondReconnectDuringTheFirstIsIgnored()
        {
            LogIn();

            // The second reconnect starts 300 ms into the first. After both finish, only one extra
            // Login may be seen, and the 1 s pause checks that no third one arrives late.
            var first = lobby.ReconnectClient("first");
            await Task.Delay(300);
            await lobby.ReconnectClient("second");
            await first;

            Until(() => server.Requests.Count(r => r.Action == "Login") == 2);
            Thread.Sleep(1000);
            Assert.Equal(2, server.Requests.Count(r => r.Action == "Login"));
        }

        [Fact]
        public void TheServersCloseClosesTheService()
        {
            var close = Capture<string>(h => lobby.CloseAction += h);
            LogIn();

            // An empty Close push must raise CloseAction with the expected reason text and make
            // the client send Dispose.
            server.Push("Close", new { });
            Until(() => close.Count == 1);
            Assert.Equal("Imprevisto", close[0]);
            Request("Dispose");
        }

        [Fact]
        public void OpeningATableGivesItsConnectionInfoStatePlayersAndPing()
        {
            var cashInfo = Capture<TableConnectionInfoEnet>(h => lobby.TableConnectionInfoAction += h);
            var tourInfo = Capture<TableConnectionInfoEnet>(h => lobby.TableConnectionInfoTourAction += h);
            var state = Capture<TableStateInfoEnet>(h => lobby.ClientValidationAction += h);
            var configuration = Capture<TournamentInfoEnet>(h => lobby.GetTableConfigurationResponse += h);
            var players = Capture<TablePlayersEnet>(h => lobby.GetPlayersResponseAction += h);
            var ping = Capture<TablePingArgs>(h => lobby.TablePingAction += h);
            LogIn();

            // Each table request gets a one-message answer just before the call is made.
            Answer("GetTableConnectionInfo", "TableConnectionInfo", new { tableConnectionInfo = new { TableId = 101, TableName = "Roma", GroupType = 0 } });
            lobby.GetTableConnectionInfo("101");
            Until(() => cashInfo.Count == 1);
            Assert.Equal("Roma", cashInfo[0].TableName);

            // This answer has group type 5 and a tournament id, so it must go to the tournament
            // action and not the cash one (cashInfo stays at one). It must also be stored in the
            // processor under table 501.
            Answer("GetTableConnectionInfoPassword", "TableConnectionInfo", new { tableConnectionInfo = new { TableId = 501, TournamentId = 201, GroupType = 5 } });
            lobby.GetTableConnectionInfoPassword("501", "segreta");
            Until(() => tourInfo.Count == 1);
            Assert.Equal("segreta", (string)Request("GetTableConnectionInfoPassword")["password"]);
            Assert.Same(tourInfo[0], lobby.processor.tableConnectionInfos[501]);
            Assert.Single(cashInfo);

            Answer("GetClientValidation", "ClientValidation", new { tableStateInfoEnet = new { tableId = 101, tableName = "Roma", seatCount = 6 } });
            lobby.GetClientValidation("101", "0");
            Answer("GetTableConfiguration", "GetTableConfigurationResponse", new { tournamentInfoEnet = new { TourId = 201, TotalPrizePool = 10000 } });
            lobby.GetTableConfiguration("501");
            Answer("GetPlayers", "TablePlayers", new { tablePlayersEnet = new { TableId = 101, Players = new[] { new { PlayerName = "Luca", SeatPosition = 2 } } } });
            lobby.GetPlayers("101");
            // TablePing is pushed unasked. The client must raise TablePingAction and reply with
            // TablePingResponse for table 101.
            server.Push("TablePing", new { tableId = "101", currentPingTime = 5 });

            Until(() => state.Count == 1 && configuration.Count == 1 && players.Count == 1 && ping.Count == 1);
            // States are keyed by table id, and the raised object must be the one stored.
            Assert.Same(state[0], lobby.processor.tableStates[101]);
            Assert.Equal(10000, configuration[0].TotalPrizePool);
            Assert.Equal("Luca", players[0].Players.Single().PlayerName);
            Assert.Equal("101", (string)Request("TablePingResponse")["tableId"]);
        }

        [Fact]
        public void PlayingSendsSeatBuyInAndActionsAndRaisesTableEvents()
        {
            var buyIn = Capture<ClientCashBuyInInfo>(h => lobby.ClientCashBuyInAction += h);
            var focus = Capture<PlayerFocus>(h => lobby.PlayerFocusAction += h);
            var board = Capture<Board>(h => lobby.BoardAction += h);
            var pot = Capture<PotUpdate>(h => lobby.PotUpdateAction += h);
            var chat = Capture<ChatMessageArgs>(h => lobby.ChatMessageAction += h);
            LogIn();

            Answer("GetClientRequestSeat", "ClientCashBuyIn", new { clientCashBuyInInfo = new { TableId = 101, seatIndex = 2, minBuyin = 1000, maxBuyin = 5000 } });
            lobby.GetClientRequestSeat("101", "2");
            Until(() => buyIn.Count == 1);
            Assert.Equal(5000, buyIn[0].maxBuyin);
            lobby.ClientConfirmsRebuy("101", 2, 3000);
            // Request waits until the rebuy has been recorded, and the amount must arrive as 3000
            // in string form.
            Assert.Equal("3000", (string)Request("ClientConfirmsRebuy")["amount"]);

            server.Push("PlayerFocus", new { tableId = "101", seatIndex = 2, serverTime = "123456", timeLeft = 15000 });
            Until(() => focus.Count == 1);
            // A PlayerFocus push must be confirmed with ClientConfirmsFocus, which carries the
            // table id and the server time back unchanged.
            var confirm = Request("ClientConfirmsFocus");
            Assert.Equal("101", (string)confirm["tableId"]);
            Assert.Equal("123456", (string)confirm["serverTime"]);

            lobby.GetClientActionReply("101", 2, NetServerSeatReplyEnet.SREPLY_RAISE, 400);
            var reply = Request("GetClientActionReply");
            // SREPLY_RAISE must reach the body as 8, and every field is compared in string form.
            Assert.Equal(new[] { "101", "2", "8", "400" }, new[] { "tableId", "clientSeatIndex", "reply", "amount" }.Select(k => (string)reply[k]));

            server.Push("Board", new { tableId = 101, cards = new[] { "A", "h" } });
            server.Push("PotUpdate", new { tableId = 101, potIndex = 0, potAmount = 800, playerChipsPot = new[] { 0, 400 } });
            server.Push("ChatMessage", new { tableId = 101, seatIndex = 2, key = "ciao", playerName = "Luca", isPlayer = true });
            Until(() => board.Count == 1 && pot.Count == 1 && chat.Count == 1);
            // The board's string cards must be read as single characters.
            Assert.Equal(new[] { 'A', 'h' }, board[0].cards);
            Assert.Equal(800, pot[0].potAmount);
            Assert.Equal("Luca", chat[0].playerName);
        }

        [Fact]
        public void TournamentsDeliverRegisteredPagesTogetherAndMoveAndCloseTables()
        {
            var registered = Capture<TablePlayersEnet>(h => lobby.TournamentRegisteredPlayersAction += h);
            var form = Capture<TourRegistrationInfoEnet>(h => lobby.TournamentRegistrationFormAction += h);
            var result = Capture<TournamentRegistrationResult>(h => lobby.TournamentRegistrationResultAction += h);
            var moved = Capture<ReconnectTableArgs>(h => lobby.ReconnectTableAction += h);
            var closed = Capture<TableClosed>(h => lobby.TableClosedAction += h);
            LogIn();

            lobby.RequestTournamentRegisteredPlayerList("201");
            Assert.Equal("201", (string)Request("RequestTournamentRegisteredPlayerList")["tourId"]);
            // Two pages for tournament 201 are pushed, and only the second has IsLast. The client
            // must raise one list that joins both pages in order, and the 700 ms pause checks that
            // no page is raised on its own.
            server.Push("TournamentRegisteredPlayers", new { tablePlayersEnet = new { TourId = 201, Players = new[] { new { PlayerName = "Luca" }, new { PlayerName = "Anna" } } } });
            server.Push("TournamentRegisteredPlayers", new { tablePlayersEnet = new { TourId = 201, IsLast = true, Players = new[] { new { PlayerName = "Sara" } } } });
            Until(() => registered.Count == 1);
            Thread.Sleep(700);
            Assert.Single(registered);
            Assert.Equal(new[] { "Luca", "Anna", "Sara" }, registered[0].Players.Select(p => p.PlayerName));

            Answer("TournamentRegister", "TournamentRegistrationForm", new { tourRegistrationInfoEnet = new { TourId = 201, BuyIn = 1000 } });
            lobby.TournamentRegister("201", true);
            server.Push("TournamentRegistrationResult", new { MessageId = 1, RegClientId = 7, TourId = 201 });
            Until(() => form.Count == 1 && result.Count == 1);
            Assert.Equal(1000, form[0].BuyIn);
            Assert.Equal(201, result[0].TourId);

            // A state for table 501 is stored first so the move has something to re-key. After
            // ReconnectTable only 502 is left, and TableClosed for 502 empties the map.
            Answer("GetClientValidation", "ClientValidation", new { tableStateInfoEnet = new { tableId = 501 } });
            lobby.GetClientValidation("501", "0");
            Until(() => lobby.processor.tableStates.ContainsKey(501));
            server.Push("ReconnectTable", new { tableId = 501, newTableId = 502 });
            Until(() => moved.Count == 1);
            Assert.Equal(new long[] { 502 }, lobby.processor.tableStates.Keys);
            server.Push("TableClosed", new { tableId = 502, reason = 1 });
            Until(() => closed.Count == 1);
            Assert.Empty(lobby.processor.tableStates);
        }

        [Fact]
        public void SpinAndGoInfoArrivesAndItsRequestsCarryTheirArguments()
        {
            var info = Capture<TourRegistrationInfoEnet>(h => lobby.SpinGoInfoDetailsAction += h);
            LogIn();

            // Here the answer body is the info itself, with no wrapper, and the number of tours to
            // register must be sent exactly as given.
            Answer("RequestSpinGoInfo", "SpinGoInfoDetails", new { TourId = 301, BuyIn = 500 });
            lobby.RequestSpinGoInfo("301", "1");
            Until(() => info.Count == 1);
            Assert.Equal(500, info[0].BuyIn);
            Assert.Equal("1", (string)Request("RequestSpinGoInfo")["numberOfToursToRegister"]);

            lobby.ConfirmRegisterSpinGo("301", "2");
            lobby.ObserveSpinGo("301", "399");
            lobby.UnregisterSpinGo("301");
            Assert.Equal("2", (string)Request("ConfirmRegisterSpinGo")["numberOfToursToRegister"]);
            Assert.Equal("399", (string)Request("ObserveSpinGo")["maxPrizeTournamentId"]);
            Assert.Equal("301", (string)Request("UnregisterSpinGo")["tourId"]);
        }

        [Fact]
        public void FastPokerRequestsReachTheServerWithTheirArguments()
        {
            LogIn();

            // The four calls go out back to back without waiting. Each Request then waits for its
            // own action, so the order of arrival is not checked.
            lobby.JoinFastPokerRequest(9);
            lobby.ConfirmJoinFastPokerRequest(9, 500, 2);
            lobby.FastPokerPlayersRequest(9, 77);
            lobby.LeaveFastPokerRequest(9);

            Assert.Equal("9", (string)Request("JoinFastPokerRequest")["instanceId"]);
            var confirm = Request("ConfirmJoinFastPokerRequest");
            Assert.Equal("500", (string)confirm["amount"]);
            Assert.Equal("2", (string)confirm["tableCount"]);
            Assert.Equal("77", (string)Request("FastPokerPlayersRequest")["lastUpdate"]);
            Assert.Equal("9", (string)Request("LeaveFastPokerRequest")["instanceId"]);
        }
    }
}
