/*
 * Runs as an Android service that keeps one lobby connection to a poker server, logs in with
 * credentials taken from the start intent, turns each incoming action and body into a typed
 * object, and raises a matching event for bound clients. OnStartCommand or StartReconnect build
 * fresh caches, start a 20-second countdown, run StartConnection on a background task and attach
 * the receive handler. A good login response runs AfterLogin, which starts the repeating ping and
 * table-list timers. Nearly every request method calls CheckConnection first, which raises
 * RestartAction once when the connection is down or has been quiet for more than 14 seconds.
 * StopConnection, Disconnect and ReconnectClient tear down the timers and swap in a new
 * LobbyConnection, so the handler has to be attached again afterwards.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;

namespace CalneFen
{
    /// <summary>
    /// Registered as a service that answers the intent action in the filter. Clients bind through
    /// OnBind to get the binder, and the connecting work starts when the service receives a start
    /// command in OnStartCommand.
    /// </summary>
    [Service]
    [IntentFilter(new String[] { "peoples.poker.MobileLobbyService" })]
    public class BindingLobbyService : IntentService, ILobbyService
    {
        // Log tag for the forced logout messages and for the errors thrown by Disconnect on a
        // server close.
        private static readonly string CLASSNAME = typeof(BindingLobbyService).Name;
        public bool useSpinGo;
        // The current connection. StopConnection disposes it and puts a new, unconnected instance
        // in its place, so the receive handler and the IsDisconnecting flag belong to one instance
        // and must be set again on the next.
        private LobbyConnection _lobbyConnection;
        // Gathers the pages of a tournament's registered player list.
        // HandlerTournamentRegisteredPlayers hands this object to subscribers and then swaps in an
        // empty one, so the delivered object is not touched by the service again.
        private TablePlayersEnet registeredPlayers;
        // Guards registeredPlayers between the pages that arrive and the timer that delivers them.
        private readonly object registeredPlayersLock = new object();

        // Created once in the constructor. OnBind returns this same binder to every client.
        private LobbyServiceBinder binder;

        // The login values from the start intent are kept in these fields so that StartReconnect
        // can log in again later without an intent.
        private string username;
        private string siteCode;
        private string concessionId;
        private string VersionName;
        private string LastLogin;
        // Chooses which message Login sends, FAST_LOGIN or LOGIN. It is false when the intent is
        // null or has no such extra.
        private bool isFastLogin;
        // The background task that runs StartConnection, so the connect and login do not run on
        // the thread that calls OnStartCommand.
        private Task taskConnection;
        // Cache of tables, players and user details filled by the receive handler. OnStartCommand
        // and StartReconnect replace it, so data from the earlier session is dropped on every
        // start.
        public TableProcessor processor { get; private set; }
        // Each list timer is null while stopped. Its Start method creates it only when null, and
        // its Stop method disposes it and sets it back to null.
        private System.Threading.Timer _timerCashTable;
        private System.Threading.Timer _timerTourTable;
        private System.Threading.Timer _timerSpinTable;
        // Fires SendPing. It is started by AfterLogin and stopped by StopConnection.
        private System.Threading.Timer _timerPing;
        // The one-shot timer that delivers the registered player pages. It is kept in a field so
        // that it is not collected before it fires.
        private System.Threading.Timer _timerRegisteredPlayers;
        // Table ping timers keyed by table id. The dictionary is created on first use by
        // StartTablePing and is cleared, not set to null, by StopAllTablePing.
        private System.Collections.Generic.Dictionary<String, System.Threading.Timer> _timerTable;
        // Set when CheckConnection last found the connection good. If it falls more than 14
        // seconds behind, the next check raises RestartAction.
        private DateTime dateLastUpdate;
        // Set by every incoming message through RefreshReceivedConnection. It is held to the same
        // 14-second limit as dateLastUpdate.
        private DateTime dateLastUpdateReceived;
        // Set by RequestTournamentRegisteredPlayerList and cleared by the first page that answers
        // it, so that one delivery timer is started for each request.
        private bool isRequestTournamentRegisteredPlayerList;
        // A millisecond factor for the timer and countdown values. For example, 12 * seconds is
        // 12000 ms.
        private const int seconds = 1000;
        public PlayingTables playingTables { get; private set; }
        // A latch that lets CheckConnection raise RestartAction only once. HandleProcessReceived
        // clears it again on each start.
        private bool stopRestartAction = false;

        // Every event below is raised inside the receive handler, or from a timer or task that the
        // handler starts. Each is raised with the object parsed from the server's body, so a
        // subscriber that is slow to return holds up the handler.
        public event Action<HandShakeParameter> HandShakeAction;

        public event Action<LoginMgResult> LoginResponseAction;

        public event Action<System.Collections.Generic.List<CashTable>> CashTableAction;

        public event Action<System.Collections.Generic.List<CashTable>> TourTableAction;

        // Raised with true only when the tournament branch of ALL_TABLES_RECEIVED_EVENTS finds
        // that the first stored spin table has the group type GROUP_SPINGO.
        public event Action<Boolean> SpinTableAction;

        // Raised after every ALL_TABLES_RECEIVED_EVENTS message, whichever list was published, and
        // carries processor.iSeated.
        public event Action<Boolean> AllTablesReceivedAction;

        public event Action<UserDetails> UserDetailsAction;

        public event Action<long> InactivityTimeoutAction;

        public event Action<LobbyInfoEnet> ServerTimeAction;

        // Raised with null right after CashTableAction, so subscribers take the data from the cash
        // list and not from this argument.
        public event Action<CashTable> RefreshCashTableInfoAction;

        public event Action<TournamentInfoEnet> GetTableConfigurationResponse;

        public event Action<long> ForceClientLogoutAction;

        public event Action<TableConnectionInfoEnet> TableConnectionInfoAction;

        // Raised by HandleTourSit, which waits up to 3 seconds for a subscriber to appear before
        // it raises the event.
        public event Action<TableConnectionInfoEnet> TableConnectionInfoTourAction;

        public event Action<TournamentDetailsEnet> TournamentLobbyAction;

        public event Action<PlayerBalance> GetBalanceResponseAction;

        public event Action<TablePasswordArgs> TablePasswordAction;

        // Raised on a timer thread while registeredPlayersLock is held, with every page gathered
        // since the last delivery.
        public event Action<TablePlayersEnet> TournamentRegisteredPlayersAction;

        public event Action<TourTablesEnet> TournamentTablesAction;

        public event Action<TablePlayersEnet> GetPlayersResponseAction;

        public event Action<TableStateInfoEnet> ClientValidationAction;

        public event Action<PlayerReply> PlayerReplyAction;

        public event Action<TableHolecards> TableHolecardsAction;

        public event Action<PlayerFocus> PlayerFocusAction;

        public event Action<PotUpdate> PotUpdateAction;

        public event Action<HandAndDealerEnet> HandAndDealerAction;

        public event Action<Board> BoardAction;

        public event Action<ShowPlayerCards> ShowPlayerCardsAction;

        public event Action<HandEnd> HandEndAction;

        public event Action<PotToWinner> PotToWinnerAction;

        public event Action<StackUpdate> StackUpdateAction;

        public event Action<ClientHoleCards> ClientHoleCardsAction;

        public event Action<SeatReservedInfoArgs> SeatReservedInfoAction;

        public event Action<ClientCashBuyInInfo> ClientCashBuyInAction;

        public event Action<SeatEmptyArgs> SeatEmptyAction;

        public event Action<SeatTakenInfoEnet> SeatTakenAction;

        public event Action<SeatConnectedChangeArgs> SeatChangeSitoutAction;

        public event Action<HandCancelledArgs> HandCancelledAction;

        public event Action<PlayersRebuyArgs> PlayersRebuyAction;

        public event Action<ServerReplyArgs> ServerReplyAction;

        public event Action<SeatRebuyArgs> SeatRebuyAction;

        public event Action<SeatConnectedChangeArgs> SeatConnectedChangeAction;

        public event Action<SeatTakenInfoEnet> ClientConnectionRestoredAction;

        public event Action<ChatMessageArgs> ChatMessageAction;

        public event Action<TimeBankArgs> TimeBankAction;

        public event Action<TimeBankArgs> TimeBankInfoAction;

        public event Action<SeatUncalledBetArgs> SeatUncalledBetAction;

        public event Action<HighlightCardsArgs> HighlightCardsAction;

        public event Action<BalanceToLowArgs> BalanceToLowAction;

        public event Action<PlayerFinishedArgs> PlayerFinishedAction;

        public event Action<BlindLevelChange> BlindLevelChangeAction;

        public event Action<TournamentMessage> TournamentMessageAction;

        public event Action<ReconnectTableArgs> ReconnectTableAction;

        public event Action<TableClosed> TableClosedAction;

        public event Action<ChatMessageArgs> AdminChatMessageAction;

        public event Action<SeatTakenInfoEnet> PlayerSitOutChangeAction;

        public event Action<ClientFocusInfoEnet> ClientFocusAction;

        public event Action<SetAamsIdArgs> SetAamsIdAction;

        public event Action<TourRegistrationInfoEnet> SpinGoInfoDetailsAction;

        public event Action<TablePingArgs> TablePingAction;

        public event Action<AamsInfoArgs> AamsInfoAction;

        public event Action<BlindLevelInfoArgs> BlindLevelInfoAction;

        public event Action<PlayerInfoEnet> PlayerInfoAction;

        public event Action<PopupMessageEnet> PopupMessageAction;

        // Raised with "Timeout" when the countdown ends without a connection, and raised on a
        // server CLOSE message when it has subscribers.
        public event Action<string> CloseAction;

        // Raised by CheckConnection when the link looks lost, at most once until
        // HandleProcessReceived runs again. A server CLOSE also raises it, but only when
        // CloseAction has no subscriber.
        public event Action<string> RestartAction;

        public event Action<TourRegistrationInfoEnet> TournamentRegistrationFormAction;

        public event Action<TournamentAwardDetail> TournamentAwardDetailAction;

        public event Action<PlayerUnregisterFromTournamentArgs> PlayerUnregisterFromTournamentAction;

        // Always raised with null. The useful effect of a pong is the time stamp that
        // RefreshReceivedConnection sets before the switch.
        public event Action<string> PongAction;

        public event Action<TournamentRegistrationResult> TournamentRegistrationResultAction;
        // Creates the binder and the first LobbyConnection but does not connect; connecting waits
        // for OnStartCommand. The table list timers send nothing while requestTableList is false,
        // so it starts as true.
        public BindingLobbyService() : base()
        {
            Log.Info("BindingLobbyService", "base()");
            binder = new LobbyServiceBinder(this);
            _lobbyConnection = new LobbyConnection();
            requestTableList = true;
        }

        // Every bind gets the same binder, through which the client reaches the methods and events
        // of this service.
        public override IBinder OnBind(Intent intent)
        {
            base.OnBind(intent);
            return binder;
        }

        // Intents that base.OnStartCommand queues for the worker arrive here and do nothing. The
        // connect is done in OnStartCommand itself.
        protected override void OnHandleIntent(Intent intent)
        {
        }

        // Checked by each table list timer callback. While it is false the timers keep firing but
        // send no request, and ReconnectClient sets it back to true.
        public bool requestTableList { get; set; }

        // Can run more than once. Each call replaces the caches and attaches the handler again,
        // but it connects only when the current connection is not already connected.
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            base.OnStartCommand(intent, flags, startId);

            Log.Info("StartConnection", "OnStartCommand");
            // Fresh caches on every start command, even when the connection is already up, so the
            // lists held before are discarded.
            processor = new TableProcessor();
            playingTables = new PlayingTables();
            registeredPlayers = new TablePlayersEnet();
            // A repeated start command while connected skips the countdown and the login, so only
            // the caches and the handler are renewed.
            if (_lobbyConnection != null && !_lobbyConnection.IsConnected())
            {
                // Started before the login. If the connection is still not connected 20 seconds
                // later, the countdown raises CloseAction and stops the connection.
                StartCountDown();
                // The intent is null when Android restarts a sticky service, and then all four
                // values become null.
                username = intent?.GetStringExtra(ConnectionString.Username);
                siteCode = intent?.GetStringExtra(ConnectionString.SiteCode);
                concessionId = intent?.GetStringExtra(ConnectionString.ConcessionId);
                VersionName = intent?.GetStringExtra(ConnectionString.VersionName);
                isFastLogin = intent?.GetBooleanExtra(ConnectionString.MyFastLogin, false) ?? false;
                // StartConnection runs on a thread pool thread, so opening the connection does not
                // block the main thread of the service.
                taskConnection = new Task(() =>
                {
                    StartConnection(username, siteCode, concessionId, VersionName);
                });
                taskConnection.Start();
            }
            // Both time stamps are set to now so that CheckConnection does not count the time
            // before this start against the 14-second limit.
            dateLastUpdate = DateTime.Now;
            dateLastUpdateReceived = DateTime.Now;
            HandleProcessReceived();
            // Sticky asks Android to restart the service after it is killed. The restart comes
            // with a null intent, which the null checks above handle.
            return StartCommandResult.Sticky;
        }

        // Builds a new countdown for each connect attempt. An exception while building it is
        // logged and swallowed, so the connect goes on without the timeout.
        private void StartCountDown()
        {
            try
            {
                Android.Util.Log.Debug("StartCountDown", DateTime.Now.ToString("yy-MM-dd HH:mm:ss ") + " Started");
                // 20 * seconds gives 20000 ms in all, with a tick every 1000 ms. The tick handler
                // is empty, so only the finish matters.
                CountDown c = new CountDown(20 * seconds, seconds);
                c.Start();
                c.Tick += (long millisUntilFinished) =>
                {
                };
                c.Finish += () =>
                {
                    try
                    {
                        Android.Util.Log.Debug("StartCountDown", DateTime.Now.ToString("yy-MM-dd HH:mm:ss ") + " CountDown Finished");
                        // Reads the field when the countdown finishes, so it checks whichever
                        // connection is current after 20 seconds, which may be newer than the one
                        // started with this countdown.
                        if (_lobbyConnection == null)
                        {
                            return;
                        }
                        // A connected link means the attempt worked, and the countdown then ends
                        // without doing anything.
                        if (_lobbyConnection.IsConnected())
                        {
                            Android.Util.Log.Debug("StartCountDown", DateTime.Now.ToString("yy-MM-dd HH:mm:ss ") + " IsConnected");
                            return;
                        }

                        Android.Util.Log.Debug("StartCountDown", DateTime.Now.ToString("yy-MM-dd HH:mm:ss ") + " CloseAction");
                        // Subscribers are told about the timeout before StopConnection disposes
                        // the timers and replaces the connection.
                        CloseAction?.Invoke("Timeout");
                        StopConnection();
                    }
                    catch (Exception ex)
                    {
                        Android.Util.Log.Error("StartCountDown.OnFinish", ex.Message);
                    }
                };
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("StartCountDown", ex.Message);
            }

        }

        // Does the same as OnStartCommand but logs in with the stored credentials instead of
        // reading an intent, and returns no start result. ReconnectClient calls it.
        public void StartReconnect()
        {
            Android.Util.Log.Info("BindingLobbyService", "StartReconnect");
            // The caches are replaced here too, so a reconnect starts with empty table lists and a
            // new tally of registered players.
            processor = new TableProcessor();
            playingTables = new PlayingTables();
            registeredPlayers = new TablePlayersEnet();
            if (_lobbyConnection != null && !_lobbyConnection.IsConnected())
            {
                // Each reconnect attempt gets its own 20-second countdown.
                StartCountDown();
                taskConnection = new Task(() =>
                {
                    StartConnection(username, siteCode, concessionId, VersionName);
                });
                taskConnection.Start();
            }
            dateLastUpdate = DateTime.Now;
            dateLastUpdateReceived = DateTime.Now;
            // Attaches the handler to the new connection that StopConnection left behind; without
            // this the reconnected session would receive nothing.
            HandleProcessReceived();
        }

        // Runs on the background task. It opens the connection and then sends the login. The
        // result comes back later as a message, not from this method.
        public void StartConnection(string username, string sitecode, string concessionId, string versionName)
        {
            // Called first so that the login request goes out over the opened connection.
            _lobbyConnection.StartConnection();
            // SessionId is sent with the same value as ConcessionId. ClientId and ClientType are
            // fixed values.
            var request = new LoginRequest
            {
                ClientId = "1",
                ClientVersion = versionName,
                ConcessionId = concessionId,
                SessionId = concessionId,
                SiteCode = sitecode,
                Username = username,
                ClientType = 4
            };
            // Clears the disconnecting flag that ReconnectClient sets, so that the login goes out.
            // Until this runs, CheckConnection returns early.
            SetDisconnecting(false);
            // Login returns null. The outcome comes back as LOGIN_RESPONSE or FAST_LOGIN_RESPONSE,
            // and on success that runs AfterLogin.
            Login(request);
        }
        // Tears down in this order: every timer is stopped first so that no callback sends on a
        // closing link, then the handler is detached, the connection is stopped and a new one is
        // put in its place.
        public void StopConnection()
        {
            Log.Info("StopConnection", "Start");
            StopPing();
            StopAllTablePing();
            StopCashTable();
            StopTourTable();
            StopSpinTable();
            // Detached before the stop, so no message that arrives during shutdown reaches the
            // handler.
            _lobbyConnection.ProcessReceived -= _lobbyConnection_ProcessReceived;
            _lobbyConnection.StopConnection();
            // The new instance is not connected and has no handler. HandleProcessReceived must run
            // on it before it delivers anything.
            _lobbyConnection = new LobbyConnection();
        }

        // Does nothing when the timer is already running. The first request goes out after 400 ms
        // and then one every 12 seconds.
        public void StartCashTable()
        {
            if (_timerCashTable == null)
            {
                _timerCashTable = new System.Threading.Timer(SendGetPlayerCashTables, null, 400, 12 * seconds);
            }
        }
        public void StopCashTable()
        {
            if (_timerCashTable != null)
            {
                _timerCashTable.Dispose();
                _timerCashTable = null;
            }
        }

        // The first request goes out after 800 ms and then one every 10 seconds. The offset keeps
        // it apart from the first cash request.
        public void StartTourTable()
        {
            if (_timerTourTable == null)
            {
                _timerTourTable = new System.Threading.Timer(SendGetPlayerTourTables, null, 800, 10 * seconds);
            }
        }
        public void StopTourTable()
        {
            if (_timerTourTable != null)
            {
                _timerTourTable.Dispose();
                _timerTourTable = null;
            }
        }

        // Stops any running spin timer first, so each call restarts it with its first request
        // after 100 ms. USER_DETAILS can call this on every update.
        public void StartSpinTable()
        {
            StopSpinTable();
            if (_timerSpinTable == null)
            {
                _timerSpinTable = new System.Threading.Timer(SendGetPlayerSpinTables, null, 100, 12 * seconds);
            }
        }
        public void StopSpinTable()
        {
            if (_timerSpinTable != null)
            {
                _timerSpinTable.Dispose();
                _timerSpinTable = null;
            }
        }

        // Runs on a thread pool thread. The 0 passed here is not what gets sent, because
        // GetPlayerCashTablesFast sends processor.cashLastUpdate.
        private void SendGetPlayerCashTables(object state)
        {
            if (requestTableList)
            {
                GetPlayerCashTablesFast(0);
            }
        }
        // Works like the cash callback but for tournaments. The stamp that goes out is
        // processor.tourLastUpdate.
        private void SendGetPlayerTourTables(object state)
        {
            if (requestTableList)
            {
                GetPlayerTournamentTablesFast(0);
            }
        }
        // The spin list request has no time stamp. The server is asked for the whole list each
        // time.
        private void SendGetPlayerSpinTables(object state)
        {
            if (requestTableList)
            {
                GetPlayerSpinGoTables();
            }
        }

        // The first ping goes out after 1 second and then one every 7 seconds. Each pong refreshes
        // dateLastUpdateReceived. If the last message came at t=0 and pings at 7 and 14 get no
        // answer, the check at t=15 finds 0 < 15-14 and raises RestartAction.
        public void StartPing()
        {
            if (_timerPing == null)
            {
                _timerPing = new System.Threading.Timer(SendPing, null, seconds, 7 * seconds);
            }
        }
        public void StopPing()
        {
            Log.Info("StopConnection.StopPing", "Start");
            if (_timerPing != null)
            {
                Log.Info("StopConnection.StopPing", "Dispose");
                _timerPing.Dispose();
                _timerPing = null;
            }
        }
        // The ping goes through Ping, which runs CheckConnection, so the ping timer is also what
        // keeps checking the link when the client is idle.
        private void SendPing(object state)
        {
            Ping();
        }

        // Starts a 20-second ping for one table. The first ping goes out at once, because the due
        // time is 0. Calling it again for a table that already has a timer disposes that timer and
        // starts a new one, so pings are restarted, not doubled.
        public void StartTablePing(string tableId)
        {
            Log.Debug("StartTablePing", "tableId = " + tableId);
            if (_timerTable == null)
            {
                _timerTable = new System.Collections.Generic.Dictionary<string, System.Threading.Timer>();
            }
            if (string.IsNullOrEmpty(tableId) || _timerTable.ContainsKey(tableId))
            {
                Log.Debug("StartTablePing", "containts key...  = ");
                _timerTable[tableId].Dispose();
                _timerTable[tableId] = null;
                _timerTable.Remove(tableId);
                Log.Debug("Re-StartTablePing", "tableid = " + tableId);
                // The table id is passed as the timer state, so one callback serves every table.
                var t = new System.Threading.Timer(SendTablePing, tableId, 0, 20 * seconds);
                _timerTable.Add(tableId, t);
            }
            else
            {
                Log.Debug("StartTablePing", "start ping ");
                var t = new System.Threading.Timer(SendTablePing, tableId, 0, 20 * seconds);
                _timerTable.Add(tableId, t);
            }
        }
        // Does nothing for a table that has no timer or when no table ping has ever started.
        public void StopTablePing(string tableId)
        {
            if (_timerTable != null && _timerTable.ContainsKey(tableId))
            {
                _timerTable[tableId].Dispose();
                _timerTable[tableId] = null;
                _timerTable.Remove(tableId);
            }
        }
        // Disposes every table timer and empties the dictionary. An exception is logged and not
        // rethrown, so StopConnection goes on with the next steps.
        public void StopAllTablePing()
        {
            try
            {
                Log.Debug("StopTablePing", "0");
                if (_timerTable == null)
                    return;
                Log.Debug("StopTablePing", "1 items = " + _timerTable.Count);
                foreach (var item in _timerTable.Values)
                    item.Dispose();
                _timerTable.Clear();
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("BindingLobbyService", "StopAllTablePing " + ex.Message);
            }
        }
        // The state is the table id that StartTablePing gave the timer, cast back to a string.
        private void SendTablePing(object state)
        {
            GetTablePing((string)state);
        }

        // Must run for every new LobbyConnection. It also clears the RestartAction latch, so a
        // restarted session can report a lost link once more.
        private void HandleProcessReceived()
        {
            stopRestartAction = false;
            // This must run after every new LobbyConnection is created, because StopConnection
            // replaces the instance and detaches the handler. It is detached first, so a start
            // command on the same connection does not attach it twice.
            _lobbyConnection.ProcessReceived -= _lobbyConnection_ProcessReceived;
            _lobbyConnection.ProcessReceived += _lobbyConnection_ProcessReceived;
        }
        // The only entry point for server messages. It picks by action, parses the body and
        // usually updates the processor before raising the event, so subscribers see the caches
        // already updated.
        private void _lobbyConnection_ProcessReceived(string action, string body)
        {
            // Runs before the parsing, so any message counts as a sign of life for the 14-second
            // rule, even one that is unknown or fails to parse.
            RefreshReceivedConnection();
            // A failure while handling one message is logged with its action and skipped, and the
            // messages after it are still handled.
            try
            {
                switch (action)
                {
                    case LobbyConstants.USER_DETAILS:
                        // The body is first parsed after LobbyParser.RemoveGraph. If that throws,
                        // the raw body is parsed instead.
                        try
                        {
                            processor.RefreshUserDetails(Newtonsoft.Json.JsonConvert.DeserializeObject<UserDetails>(LobbyParser.RemoveGraph(body)));
                        }
                        catch (Exception)
                        {
                            processor.RefreshUserDetails(Newtonsoft.Json.JsonConvert.DeserializeObject<UserDetails>(body));
                        }

                        // When the details have veloxEnabled set, the spin list timer is started
                        // or restarted.
                        if (processor.userDetails.veloxEnabled)
                            StartSpinTable();

                        UserDetailsAction?.Invoke(processor.userDetails);
                        break;
                    case LobbyConstants.INACTIVITY_TIMEOUT:
                        var inactivityTimeout = Newtonsoft.Json.JsonConvert.DeserializeObject<InactivityTimeout>(body);
                        InactivityTimeoutAction?.Invoke(inactivityTimeout.inactivityTimeout);
                        break;
                    // AfterLogin runs before LoginResponseAction, so the ping and list timers are
                    // already going when subscribers learn of the login. A failed result raises
                    // the event but starts nothing.
                    case LobbyConstants.LOGIN_RESPONSE:
                        var lr = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginMgResult>(body);
                        if (lr.result == LoginMgResult.RESULT_OK)
                            AfterLogin();
                        LoginResponseAction?.Invoke(lr);
                        break;
                    case LobbyConstants.FAST_LOGIN_RESPONSE:
                        var fl = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginMgResult>(body);
                        // Waits 350 ms on the handler's thread before it acts on a fast login,
                        // which also holds up the messages that follow.
                        System.Threading.Thread.Sleep(350);
                        if (fl.result == LoginMgResult.RESULT_OK)
                            AfterLogin();
                        LoginResponseAction?.Invoke(fl);
                        break;
                    case LobbyConstants.HAND_SHAKE_PARAMETER:
                        var hp = Newtonsoft.Json.JsonConvert.DeserializeObject<HandShakeParameter>(body);
                        HandShakeAction?.Invoke(hp);
                        break;
                    // List messages only fill the processor. The list events wait for
                    // ALL_TABLES_RECEIVED_EVENTS.
                    case LobbyConstants.TABLES_CASH:
                    case LobbyConstants.TABLES_CASH_FAST:
                        processor.AddCashTables(LobbyParser.ListTable(body));
                        break;
                    case LobbyConstants.TABLES_TOUR:
                    case LobbyConstants.TABLES_TOUR_FAST:
                        processor.AddTourTables(LobbyParser.ListTable(body));
                        break;
                    case LobbyConstants.TABLES_SPIN:
                    case LobbyConstants.TABLES_SPIN_FAST:
                        processor.AddSpinTables(LobbyParser.ListTable(body));
                        break;
                    case LobbyConstants.ALL_TABLES_RECEIVED_EVENTS:
                        // Dates in this message are read with the given pattern, which ends in a
                        // space.
                        var allTables = Newtonsoft.Json.JsonConvert.DeserializeObject<LobbyInfoEnet>(body, new Newtonsoft.Json.JsonConverter[] {
                            new Newtonsoft.Json.Converters.IsoDateTimeConverter() {
                                DateTimeFormat = "yyyy-MM-dd HH:mm:ss "
                            }});
                        // processor.AllTablesReceived decides which lists are published. True
                        // publishes the cash list followed by a null refresh. False publishes the
                        // tournament list and, when the first stored spin table has GROUP_SPINGO,
                        // a spin signal as well.
                        if (processor.AllTablesReceived(allTables))
                        {
                            CashTableAction?.Invoke(processor.cashTableList);
                            RefreshCashTableInfoAction?.Invoke(null);
                        }
                        else
                        {
                            if (processor.spinTableList != null && processor.spinTableList.Count > 0 && processor.spinTableList[0].GroupType == TournamentMode.GROUP_SPINGO)
                                SpinTableAction?.Invoke(true);
                            TourTableAction?.Invoke(processor.tourTableList);
                        }
                        AllTablesReceivedAction?.Invoke(processor.iSeated);
                        break;
                    case LobbyConstants.FORCE_CLIENT_LOGOUT:
                        Android.Util.Log.Debug(CLASSNAME, "FORCE_CLIENT_LOGOUT 1 " + body);
                        var cl = Newtonsoft.Json.JsonConvert.DeserializeObject<ForceClientLogout>(body);
                        Android.Util.Log.Debug(CLASSNAME, "FORCE_CLIENT_LOGOUT 2 " + body);
                        ForceClientLogoutAction?.Invoke(cl.messageCode);
                        break;
                    // Has its own catch, which logs the stack trace and stops only this case, so
                    // no event is raised for a body that fails to parse.
                    case LobbyConstants.TOURNAMENT_LOBBY:
                        try
                        {
                            var tournamentDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<TournamentDetailsEnet>(LobbyParser.RemoveGraph(body));
                            TournamentLobbyAction?.Invoke(tournamentDetails);
                        }
                        catch (Exception ex)
                        {
                            Android.Util.Log.Error("BindingLobbyService", "Error: BindingLobbyService.TOURNAMENT_LOBBY " + ex.Message + "\n" + ex.StackTrace);

                        }
                        break;
                    // The players are stored in the processor before subscribers get them.
                    case LobbyConstants.TABLE_PLAYERS:
                        var tablePlayers = LobbyParser.TablePlayers(body);
                        processor.AddTablePlayers(tablePlayers);
                        GetPlayersResponseAction?.Invoke(tablePlayers);
                        break;
                    case LobbyConstants.SERVER_TIME:
                        var serverTime = Newtonsoft.Json.JsonConvert.DeserializeObject<LobbyInfoEnet>(body);
                        ServerTimeAction?.Invoke(serverTime);
                        break;
                    // The body is parsed after RemoveGraph and then routed by its fields.
                    case LobbyConstants.TABLE_CONNECTION_INFO:
                        var tableConnectionInfoEnet = Newtonsoft.Json.JsonConvert.DeserializeObject<TableConnectionInfoEnet>(LobbyParser.RemoveGraph(body));
                        // The tournament path is taken when the group type is GROUP_SPINGO or any
                        // nonzero value, or when TournamentId is nonzero and differs from TableId.
                        // For example, GroupType 0 and TournamentId 0 take the cash event, while
                        // GroupType 0, TournamentId 5 and TableId 9 go to HandleTourSit.
                        if (tableConnectionInfoEnet.GroupType == TournamentMode.GROUP_SPINGO || tableConnectionInfoEnet.GroupType != 0
                            || (tableConnectionInfoEnet.TournamentId != 0 && tableConnectionInfoEnet.TournamentId != tableConnectionInfoEnet.TableId))
                        {
                            // Not awaited, so the handler goes on at once while HandleTourSit
                            // waits in the background.
                            HandleTourSit(tableConnectionInfoEnet);
                        }
                        else
                            TableConnectionInfoAction?.Invoke(tableConnectionInfoEnet);
                        break;
                    // The balance updates the processor's player info before the event is raised.
                    case LobbyConstants.GET_BALANCE_RESPONSE:
                        var pb = Newtonsoft.Json.JsonConvert.DeserializeObject<PlayerBalance>(body);
                        processor.RefreshPlayerInfo(pb);
                        GetBalanceResponseAction?.Invoke(pb);
                        break;
                    case LobbyConstants.TABLE_PASSWORD:
                        var tablePasswordArgs = Newtonsoft.Json.JsonConvert.DeserializeObject<TablePasswordArgs>(body);
                        TablePasswordAction?.Invoke(tablePasswordArgs);
                        break;
                    case LobbyConstants.GET_TABLE_CONFIGURATION_RESPONSE:
                        var gtc = LobbyParser.TournamentInfo(body);
                        GetTableConfigurationResponse?.Invoke(gtc);
                        break;
                    case LobbyConstants.TOURNAMENT_REGISTRATION:
                        var tr = LobbyParser.TourRegistrationInfo(body);
                        TournamentRegistrationFormAction?.Invoke(tr);
                        break;
                    case LobbyConstants.TOURNAMENT_AWARD_DETAIL:
                        var tad = Newtonsoft.Json.JsonConvert.DeserializeObject<TournamentAwardDetail>(body);
                        TournamentAwardDetailAction?.Invoke(tad);
                        break;
                    case LobbyConstants.TOURNAMENT_UNREG_PLAYER:
                        var up = Newtonsoft.Json.JsonConvert.DeserializeObject<PlayerUnregisterFromTournamentArgs>(body);
                        PlayerUnregisterFromTournamentAction?.Invoke(up);
                        break;
                    case LobbyConstants.ACTION_PONG:
                        PongAction?.Invoke(null);
                        break;
                    case LobbyConstants.TOURNAMENT_REGISTRATION_RESULT:
                        var tournamentRegistrationResult = Newtonsoft.Json.JsonConvert.DeserializeObject<TournamentRegistrationResult>(body);
                        TournamentRegistrationResultAction?.Invoke(tournamentRegistrationResult);
                        break;
                    // Each page overwrites the header fields and adds its players to the list.
                    // Pages that come without a pending request are still added, and wait for the
                    // next delivery.
                    case LobbyConstants.TABLE_PLAYERS_TOURNAMENT_REGISTERED:
                        var tplayersReg = LobbyParser.TablePlayers(body);
                        lock (registeredPlayersLock)
                        {
                            registeredPlayers.DealerPosition = tplayersReg.DealerPosition;
                            registeredPlayers.IsLast = tplayersReg.IsLast;
                            registeredPlayers.LastPlayerId = tplayersReg.LastPlayerId;
                            registeredPlayers.TableId = tplayersReg.TableId;
                            registeredPlayers.TourId = tplayersReg.TourId;
                            registeredPlayers.TourIndex = tplayersReg.TourIndex;
                            registeredPlayers.Players.AddRange(tplayersReg.Players);
                        }
                        if (!isRequestTournamentRegisteredPlayerList)
                            break;
                        isRequestTournamentRegisteredPlayerList = false;
                        // A one-shot timer, since a period of -1 means it does not repeat. It
                        // fires 500 ms after the first page, so pages that arrive within that time
                        // are delivered together. The field keeps it alive until it fires.
                        _timerRegisteredPlayers?.Dispose();
                        _timerRegisteredPlayers = new System.Threading.Timer(HandlerTournamentRegisteredPlayers, null, 500, -1);
                        break;
                    case LobbyConstants.TOURNAMENT_TABLES:
                        var tournamentTablesEnet = Newtonsoft.Json.JsonConvert.DeserializeObject<TourTablesEnet>(LobbyParser.RemoveGraph(body));
                        TournamentTablesAction?.Invoke(tournamentTablesEnet);
                        break;
                    case LobbyConstants.PLAYER_INFO:
                        var playerInfo = LobbyParser.PlayerInfoEnet(body);
                        processor.RefreshPlayerInfo(playerInfo);
                        PlayerInfoAction?.Invoke(playerInfo);
                        break;
                    case LobbyConstants.POPUP_MESSAGE:
                        var popup = Newtonsoft.Json.JsonConvert.DeserializeObject<PopupMessageEnet>(body);
                        PopupMessageAction?.Invoke(popup);
                        break;
                    case LobbyConstants.SPIN_GO_INFO_DETAIL:
                        var spinGoinfo = Newtonsoft.Json.JsonConvert.DeserializeObject<TourRegistrationInfoEnet>(body);
                        SpinGoInfoDetailsAction?.Invoke(spinGoinfo);
                        break;
                    // Disconnect has its own try block, so a failure while closing does not stop
                    // the notification that follows.
                    case LobbyConstants.CLOSE:
                        Android.Util.Log.Debug("BindingLobbyService.CloseAction", "CLOSE From Server");

                        try
                        {
                            Disconnect();
                        }
                        catch (Exception ex)
                        {
                            Android.Util.Log.Error(CLASSNAME, "Disconnect: " + ex.Message);
                        }

                        // Only one notice is sent: CloseAction when it has subscribers, or
                        // RestartAction only when it does not.
                        if (CloseAction != null)
                            CloseAction.Invoke("Imprevisto");
                        else if (RestartAction != null)
                            RestartAction.Invoke("Imprevisto");
                        break;
                    // The table state is stored in the processor before the event is raised.
                    case LobbyConstants.CLIENT_VALIDATION:
                        var tableStateEnet = LobbyParser.TableStateInfoEnet(body);
                        processor.AddTableStateInfoEnet(tableStateEnet);
                        ClientValidationAction?.Invoke(tableStateEnet);
                        break;
                    case LobbyConstants.PLAYER_REPLY:
                        var playerReply = LobbyParser.PlayerReply(body);
                        PlayerReplyAction?.Invoke(playerReply);
                        break;
                    case LobbyConstants.TABLE_HOLECARDS:
                        var tableHolecards = Newtonsoft.Json.JsonConvert.DeserializeObject<TableHolecards>(body);
                        TableHolecardsAction?.Invoke(tableHolecards);
                        break;
                    // The focus is confirmed to the server at once, with its own server time sent
                    // back. If serverTime is not a number, long.Parse throws, the outer catch logs
                    // it, and PlayerFocusAction is not raised.
                    case LobbyConstants.PLAYER_FOCUS:
                        var pf = Newtonsoft.Json.JsonConvert.DeserializeObject<PlayerFocus>(body);
                        ClientConfirmsFocus(pf.tableId, long.Parse(pf.serverTime));
                        PlayerFocusAction?.Invoke(pf);
                        break;
                    case LobbyConstants.POT_UPDATE:
                        var potUpdate = Newtonsoft.Json.JsonConvert.DeserializeObject<PotUpdate>(body);
                        PotUpdateAction?.Invoke(potUpdate);
                        break;
                    case LobbyConstants.HAND_AND_DEALER:
                        var hd = Newtonsoft.Json.JsonConvert.DeserializeObject<HandAndDealerEnet>(body);
                        HandAndDealerAction?.Invoke(hd);
                        break;
                    case LobbyConstants.BOARD:
                        var b = Newtonsoft.Json.JsonConvert.DeserializeObject<Board>(body);
                        BoardAction?.Invoke(b);
                        break;
                    case LobbyConstants.SHOW_PLAYER_CARDS:
                        var spc = Newtonsoft.Json.JsonConvert.DeserializeObject<ShowPlayerCards>(body);
                        ShowPlayerCardsAction?.Invoke(spc);
                        break;
                    case LobbyConstants.HAND_END:
                        var he = Newtonsoft.Json.JsonConvert.DeserializeObject<HandEnd>(body);
                        HandEndAction?.Invoke(he);
                        break;
                    case LobbyConstants.POT_TO_WINNER:
                        var ptw = Newtonsoft.Json.JsonConvert.DeserializeObject<PotToWinner>(body);
                        PotToWinnerAction?.Invoke(ptw);
                        break;
                    case LobbyConstants.STACK_UPDATE:
                        var su = Newtonsoft.Json.JsonConvert.DeserializeObject<StackUpdate>(body);
                        StackUpdateAction?.Invoke(su);
                        break;
                    case LobbyConstants.CLIENT_HOLEC_CARDS:
                        var chc = Newtonsoft.Json.JsonConvert.DeserializeObject<ClientHoleCards>(body);
                        ClientHoleCardsAction?.Invoke(chc);
                        break;
                    case LobbyConstants.SEAT_RESERVED_INFO:
                        var sri = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatReservedInfoArgs>(body);
                        SeatReservedInfoAction?.Invoke(sri);
                        break;
                    case LobbyConstants.CLIENT_CASH_BUYIN:
                        var cbi = LobbyParser.ClientCashBuyInInfo(body);
                        ClientCashBuyInAction?.Invoke(cbi);
                        break;
                    case LobbyConstants.SEAT_EMPTY:
                        var se = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatEmptyArgs>(body);
                        SeatEmptyAction?.Invoke(se);
                        break;
                    case LobbyConstants.SEAT_TAKEN:
                        var sTaken = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatTakenInfoEnet>(body);
                        SeatTakenAction?.Invoke(sTaken);
                        break;
                    case LobbyConstants.SEAT_CHANGE_SITOUT:
                        var chsi = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatConnectedChangeArgs>(body);
                        SeatChangeSitoutAction?.Invoke(chsi);
                        break;
                    case LobbyConstants.HAND_CANCELLED:
                        var hCan = Newtonsoft.Json.JsonConvert.DeserializeObject<HandCancelledArgs>(body);
                        HandCancelledAction?.Invoke(hCan);
                        break;
                    case LobbyConstants.PLAYERS_REBUY:
                        var pr = Newtonsoft.Json.JsonConvert.DeserializeObject<PlayersRebuyArgs>(body);
                        PlayersRebuyAction?.Invoke(pr);
                        break;
                    // Server replies and server messages share one type and one event.
                    case LobbyConstants.SERVER_REPLY:
                    case LobbyConstants.SERVER_MESSAGE:
                        var sr = Newtonsoft.Json.JsonConvert.DeserializeObject<ServerReplyArgs>(body);
                        ServerReplyAction?.Invoke(sr);
                        break;
                    case LobbyConstants.SEAT_REBUY:
                        var srb = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatRebuyArgs>(body);
                        SeatRebuyAction?.Invoke(srb);
                        break;
                    case LobbyConstants.SEAT_CONNECTEDCHANGE:
                        var scc = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatConnectedChangeArgs>(body);
                        SeatConnectedChangeAction?.Invoke(scc);
                        break;
                    case LobbyConstants.CLIENT_CONNECTIONRESTORED:
                        var cr = LobbyParser.SeatTakenInfoEnet(body);
                        ClientConnectionRestoredAction?.Invoke(cr);
                        break;
                    case LobbyConstants.CHAT_MESSAGE:
                        var chatMessageArgs = Newtonsoft.Json.JsonConvert.DeserializeObject<ChatMessageArgs>(body);
                        ChatMessageAction?.Invoke(chatMessageArgs);
                        break;
                    case LobbyConstants.TIME_BANK:
                        var tba = Newtonsoft.Json.JsonConvert.DeserializeObject<TimeBankArgs>(body);
                        TimeBankAction?.Invoke(tba);
                        break;
                    case LobbyConstants.TIME_BANK_INFO:
                        var tbi = Newtonsoft.Json.JsonConvert.DeserializeObject<TimeBankArgs>(body);
                        TimeBankInfoAction?.Invoke(tbi);
                        break;
                    case LobbyConstants.SEAT_UNCALLEDBET:
                        var sub = Newtonsoft.Json.JsonConvert.DeserializeObject<SeatUncalledBetArgs>(body);
                        SeatUncalledBetAction?.Invoke(sub);
                        break;
                    case LobbyConstants.HIGHLIGHT_CARDS:
                        var hca = Newtonsoft.Json.JsonConvert.DeserializeObject<HighlightCardsArgs>(body);
                        HighlightCardsAction?.Invoke(hca);
                        break;
                    case LobbyConstants.BALANCE_TOLOW:
                        var btl = Newtonsoft.Json.JsonConvert.DeserializeObject<BalanceToLowArgs>(body);
                        BalanceToLowAction?.Invoke(btl);
                        break;
                    case LobbyConstants.PLAYER_FINISHED:
                        var pFinished = Newtonsoft.Json.JsonConvert.DeserializeObject<PlayerFinishedArgs>(body);
                        PlayerFinishedAction?.Invoke(pFinished);
                        break;
                    case LobbyConstants.BLIND_LEVEL_CHANGE:
                        var blc = Newtonsoft.Json.JsonConvert.DeserializeObject<BlindLevelChange>(body);
                        BlindLevelChangeAction?.Invoke(blc);
                        break;
                    case LobbyConstants.TOURNAMENT_MESSAGE:
                        var tm = Newtonsoft.Json.JsonConvert.DeserializeObject<TournamentMessage>(body);
                        TournamentMessageAction?.Invoke(tm);
                        break;
                    // The processor moves its data from the old table id to the new one before
                    // subscribers hear of the move.
                    case LobbyConstants.RECONNECT_TABLE:
                        var recon = Newtonsoft.Json.JsonConvert.DeserializeObject<ReconnectTableArgs>(body);
                        processor.ReconnectTableTour(recon.tableId, recon.newTableId);
                        ReconnectTableAction?.Invoke(recon);
                        break;
                    // The closed table is removed from the processor before the event is raised.
                    case LobbyConstants.TABLE_CLOSED:
                        var tc = Newtonsoft.Json.JsonConvert.DeserializeObject<TableClosed>(body);
                        processor.RemoveTableTour(tc.tableId);
                        TableClosedAction?.Invoke(tc);
                        break;
                    case LobbyConstants.ADMIN_CHAT_MESSAGE:
                        var adminChatMessage = Newtonsoft.Json.JsonConvert.DeserializeObject<ChatMessageArgs>(body);
                        AdminChatMessageAction?.Invoke(adminChatMessage);
                        break;
                    case LobbyConstants.PLAYER_SITOUT_CHANGE:
                        var sitOutChange = LobbyParser.SeatTakenInfoEnet(body);
                        PlayerSitOutChangeAction?.Invoke(sitOutChange);
                        break;
                    case LobbyConstants.CLIENT_FOCUS:
                        var cf = LobbyParser.ClientFocusInfoEnet(body);
                        ClientFocusAction?.Invoke(cf);
                        break;
                    case LobbyConstants.AAMS_INFO:
                        var aamsInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<AamsInfoArgs>(body);
                        AamsInfoAction?.Invoke(aamsInfo);
                        break;
                    // Every table ping is answered with TablePingResponse before subscribers see
                    // it.
                    case LobbyConstants.TABLE_PING:
                        var tp = Newtonsoft.Json.JsonConvert.DeserializeObject<TablePingArgs>(body);
                        TablePingResponse(tp.tableId);
                        TablePingAction?.Invoke(tp);
                        break;
                    case LobbyConstants.SET_AAMS_ID:
                        var aams = Newtonsoft.Json.JsonConvert.DeserializeObject<SetAamsIdArgs>(body);
                        SetAamsIdAction?.Invoke(aams);
                        break;
                    case LobbyConstants.BLIND_LEVEL_INFO:
                        var blindLevelInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<BlindLevelInfoArgs>(body);
                        BlindLevelInfoAction?.Invoke(blindLevelInfo);
                        break;
                    // Four known actions are ignored without a trace. Any other unknown action is
                    // logged at verbose level only.
                    default:
                        if (action != LobbyConstants.TABLE_UPDATE && action != LobbyConstants.TABLES_SITANDGO 
                            && action != LobbyConstants.HAND_HISTORY && action != LobbyConstants.USER_TOKEN)
                            Android.Util.Log.Verbose("Default: BindingLobbyService.OnStartCommand", "Not Handled Action: " + action);
                        break;
                }
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("Error: BindingLobbyService.OnStartCommand", "Catched action: " + action + ",\n ******* Error: " + ex.Message + "\n" + ex.StackTrace);
            }
        }
        // Waits in 500 ms steps, with no limit, until processor is set, then stores the connection
        // info. It then waits for a subscriber: count-- > 0 passes for 6, 5, 4, 3, 2 and 1, so
        // that is at most 6 × 500 = 3000 ms. If none appears, the info stays stored but no event
        // is raised.
        private async Task HandleTourSit(TableConnectionInfoEnet tableConnectionInfoEnet)
        {
            while (processor == null)
                await Task.Delay(500);
            processor.AddTableConnectionInfoEnet(tableConnectionInfoEnet);
            int count = 6;
            while (TableConnectionInfoTourAction == null && count-- > 0) await Task.Delay(500);
            TableConnectionInfoTourAction?.Invoke(tableConnectionInfoEnet);
        }

        // Runs on the one-shot timer's thread 500 ms after the first page. Subscribers are called
        // while the lock is held, so pages that arrive meanwhile wait and go into the fresh object
        // made right after.
        private void HandlerTournamentRegisteredPlayers(object state)
        {
            try
            {

                lock (registeredPlayersLock)
                {
                    if (registeredPlayers == null)
                        return;
                    TournamentRegisteredPlayersAction?.Invoke(registeredPlayers);
                    // A new empty object means the next request starts counting from zero and does
                    // not add to the list just delivered.
                    registeredPlayers = new TablePlayersEnet();
                }
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("HandlerTournamentRegisteredPlayers", ex.Message);

            }
        }

        // Called for every incoming message. It keeps the stamp that CheckConnection tests against
        // the 14-second limit.
        public void RefreshReceivedConnection()
        {
            dateLastUpdateReceived = DateTime.Now;
        }

        // Sends without CheckConnection, so it never raises RestartAction.
        public void GetHandShakeParameter()
        {
            _lobbyConnection.SendMessage(LobbyConstants.GET_HAND_SHAKE_PARAMETER);
        }
        // The request is sent as "request:" followed by its JSON. The method always returns null,
        // and the result arrives as an event.
        public LoginMgResult Login(LoginRequest request)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
            if (isFastLogin)
                _lobbyConnection.SendMessage(LobbyConstants.FAST_LOGIN, "request:" + json);
            else
                _lobbyConnection.SendMessage(LobbyConstants.LOGIN, "request:" + json);
            return null;
        }
        // Runs only after a good login result. It asks for the player info and starts the ping,
        // cash and tour timers, while the spin timer waits for USER_DETAILS.
        public void AfterLogin()
        {
            GetPlayerInfo();
            StartPing();
            StartCashTable();
            StartTourTable();
        }

        // Skips CheckConnection, so Disconnect can send it during teardown without raising
        // RestartAction.
        public void SendDispose()
        {
            _lobbyConnection.SendMessage(LobbyConstants.DISPOSE);
        }
        // Like the request methods after it, this runs CheckConnection and then sends whatever it
        // found. The check may raise RestartAction but never stops the send.
        public void GetBalance()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.GET_BALANCE);
        }
        public void GetPlayerCashTables()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_CASH_TABLES);
        }
        // The stamp sent is processor.cashLastUpdate, not the parameter, so processor must be set
        // before the cash timer first fires, as OnStartCommand and StartReconnect ensure.
        public void GetPlayerCashTablesFast(long groupLastUpdate)
        {

            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string,string>();
            argValues.Add(LobbyConstants.GROUP_LAST_UPDATE, processor.cashLastUpdate.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_CASH_TABLES_FAST, ExtensionUtilities.Serialize(argValues));
        }
        public void GetPlayerSitAndGoTables()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_SIT_AND_GO_TABLES);
        }
        public void GetPlayerTournamentTables()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_TOURNAMENT_TABLES);
        }
        // Sends processor.tourLastUpdate as the group stamp, and the parameter is not part of the
        // message.
        public void GetPlayerTournamentTablesFast(long groupLastUpdate)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.GROUP_LAST_UPDATE, processor.tourLastUpdate.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_TOURNAMENT_TABLES_FAST, ExtensionUtilities.Serialize(argValues));
        }
        public void GetPlayerSpinGoTables()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_SPINGO_TABLES);
        }
        public void Ping()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.PING);
        }
        // The hand id is sent as its decimal string in the serialized arguments.
        public void PacketAcknowledgement(long handId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.HAND_ID, handId.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_PACKET_ACKNOWLEDGMENT, ExtensionUtilities.Serialize(argValues));
        }
        public void SetAvatar(long avatar1, long avatar2)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.AVATAR1, avatar1.ToString());
            argValues.Add(LobbyConstants.AVATAR2, avatar2.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.SET_AVATAR, ExtensionUtilities.Serialize(argValues));
        }
        public void GetTableConnectionInfo(string tableId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_TABLE_CONNECTION_INFO, ExtensionUtilities.Serialize(argValues));
        }
        public void GetTableConnectionInfoPassword(string tableId, string password)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.PASSWORD, password);
            _lobbyConnection.SendMessage(LobbyConstants.GET_TABLE_CONNECTION_INFO_PASSWORD, ExtensionUtilities.Serialize(argValues));
        }
        // Asks for the table state from packet "0".
        public void GetTableState(string eventId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.EVENTID, eventId);
            argValues.Add(LobbyConstants.PACKETID, "0");
            _lobbyConnection.SendMessage(LobbyConstants.GET_TABLE_STATE, ExtensionUtilities.Serialize(argValues));
        }
        // Unlike GetTableState, the caller chooses the packet id.
        public void GetClientValidation(string eventId, string packetId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.EVENTID, eventId);
            argValues.Add(LobbyConstants.PACKETID, packetId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_CLIENT_VALIDATION, ExtensionUtilities.Serialize(argValues));
        }
        public void GetClientValidationForReconnect(string eventId, string packetId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.EVENTID, eventId);
            argValues.Add(LobbyConstants.PACKETID, packetId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_CLIENT_VALIDATION_FOR_RECONNECT, ExtensionUtilities.Serialize(argValues));
        }
        public void Reconnect(string eventId, string packetId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.EVENTID, eventId);
            argValues.Add(LobbyConstants.PACKETID, packetId);
            _lobbyConnection.SendMessage(LobbyConstants.RECONNECT, ExtensionUtilities.Serialize(argValues));
        }
        public void GetPlayerInfo()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYER_INFO);
        }
        public void GetTableConfiguration(string tableId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_TABLE_CONFIGURATION, ExtensionUtilities.Serialize(argValues));
        }
        public void GetClientRequestSeat(string tableId, string seatIndex)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.SEAT_INDEX, seatIndex);
            _lobbyConnection.SendMessage(LobbyConstants.GET_CLIENT_REQUEST_SEAT, ExtensionUtilities.Serialize(argValues));
        }
        public void GetClientConfirmsRebuy(string tableId, string seatIndex, string amount)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.SEAT_INDEX, seatIndex);
            argValues.Add(LobbyConstants.AMOUNT, amount);
            _lobbyConnection.SendMessage(LobbyConstants.GET_CLIENT_CONFIRMS_REBUY, ExtensionUtilities.Serialize(argValues));
        }
        public void GetTablePing(string tableId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_TABLE_PING, ExtensionUtilities.Serialize(argValues));
        }
        public void GetPlayers(string tableId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_PLAYERS, ExtensionUtilities.Serialize(argValues));
        }
        public void GetWaitingPlayers(string tableId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_WAITING_PLAYERS, ExtensionUtilities.Serialize(argValues));
        }
        // The reply is sent as the number of its enum value, and the seat and amount as decimal
        // strings.
        public void GetClientActionReply(string tableId, byte clientSeatIndex, NetServerSeatReplyEnet reply, int amount)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.CLIENT_SEAT_INDEX, clientSeatIndex.ToString());
            argValues.Add(LobbyConstants.REPLY, ((int)reply).ToString());
            argValues.Add(LobbyConstants.AMOUNT, amount.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.GET_CLIENT_ACTION_REPLY, ExtensionUtilities.Serialize(argValues));
        }
        public void CancelBuyIn(string tableId, byte seatIndex)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.SEAT_INDEX, seatIndex.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.CANCEL_BUY_IN, ExtensionUtilities.Serialize(argValues));
        }
        // Bool values are sent in lowercase, as "true" or "false".
        public void ClientSitOut(string tableId, byte seatIndex, bool sitOut)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.SEAT_INDEX, seatIndex.ToString());
            argValues.Add(LobbyConstants.SIT_OUT, sitOut.ToString().ToLower());
            _lobbyConnection.SendMessage(LobbyConstants.CLIENT_SITOUT, ExtensionUtilities.Serialize(argValues));
        }
        public void LeaveTable(string tableId, byte clientSeatIndex)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.CLIENT_SEAT_INDEX, clientSeatIndex.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.LEAVE_TABLE, ExtensionUtilities.Serialize(argValues));
        }
        public void ClientRequestRebuy(string tableId, byte clientSeatIndex)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.CLIENT_SEAT_INDEX, clientSeatIndex.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.CLIENT_REQUEST_REBUY, ExtensionUtilities.Serialize(argValues));
        }
        public void ClientConfirmsRebuy(string tableId, byte seatIndex, int amount)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.SEAT_INDEX, seatIndex.ToString());
            argValues.Add(LobbyConstants.AMOUNT, amount.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.CLIENT_CONFIRMS_REBUY, ExtensionUtilities.Serialize(argValues));
        }
        public void SendChatMessage(string tableId, string mess)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.MESSAGE, mess);
            _lobbyConnection.SendMessage(LobbyConstants.SEND_CHAT_MESSAGE, ExtensionUtilities.Serialize(argValues));
        }
        // The three choices are each sent as lowercase "true" or "false".
        public void ClientPreferences(string tableId, bool autoPost, bool autoMuckWin, bool autoMuckLose)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.AUTO_POST, autoPost.ToString().ToLower());
            argValues.Add(LobbyConstants.AUTO_MUCKWIN, autoMuckWin.ToString().ToLower());
            argValues.Add(LobbyConstants.AUTO_MUCKLOSE, autoMuckLose.ToString().ToLower());
            _lobbyConnection.SendMessage(LobbyConstants.CLIENT_PREFERENCES, ExtensionUtilities.Serialize(argValues));
        }
        public void ClientRequestsExtraTime(string tableId, byte seatIndex)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.SEAT_INDEX, seatIndex.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.CLIENT_REQUEST_EXTRATIME, ExtensionUtilities.Serialize(argValues));
        }
        // Also sent by the receive handler each time a TABLE_PING arrives.
        public void TablePingResponse(string tableId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            _lobbyConnection.SendMessage(LobbyConstants.TABLE_PING_RESPONSE, ExtensionUtilities.Serialize(argValues));
        }
        public void ChangeWaitForBigBlind(string tableId, bool waitForBb)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.WAIT_FOR_BB, waitForBb.ToString().ToLower());
            _lobbyConnection.SendMessage(LobbyConstants.CHANGE_WAITFORBIGBLIND, ExtensionUtilities.Serialize(argValues));
        }
        // Called by the receive handler for each PLAYER_FOCUS, sending back the server time it
        // got. The key here is the literal "serverTime".
        public void ClientConfirmsFocus(string tableId, long serverTime)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add("serverTime", serverTime.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.CLIENT_CONFIRMS_FOCUS, ExtensionUtilities.Serialize(argValues));
        }
        public void GetSubscribedPlayersForEvent(string eventId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.EVENTID, eventId);
            _lobbyConnection.SendMessage(LobbyConstants.GET_SUBSCRIBED_PLAYERS_FOR_EVENT, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestSatusData()
        {
            CheckConnection();
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_STATUS_DATA);
        }
        public void JoinWaitingList(string tableId, bool join)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.JOIN, join.ToString().ToLower());
            _lobbyConnection.SendMessage(LobbyConstants.JOIN_WAITING_LIST, ExtensionUtilities.Serialize(argValues));
        }

        public void RequestTournamentLobbyUpdate(string tourId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_LOBBY_UPDATE, ExtensionUtilities.Serialize(argValues));
        }

        // The flag is set before sending, so the first page of the answer starts the delivery
        // timer.
        public void RequestTournamentRegisteredPlayerList(string tourId)
        {
            CheckConnection();
            isRequestTournamentRegisteredPlayerList = true;
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_REGISTERED_PLAYER_LIST, ExtensionUtilities.Serialize(argValues));
        }

        public void TournamentRegister(string tourId, bool clientRegistered)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.CLIENT_REGISTERED, clientRegistered.ToString().ToLower());
            _lobbyConnection.SendMessage(LobbyConstants.TOURNAMENT_REGISTER, ExtensionUtilities.Serialize(argValues));
        }

        // The ticket and balance flags go out in lowercase, and the amounts as decimal strings.
        public void TournamentConfirmRegister(string tourId, bool ticket, bool balance, int buyIn, int fee, long TourDollarsAmount, string password)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.TICKET, ticket.ToString().ToLower());
            argValues.Add(LobbyConstants.BALANCE, balance.ToString().ToLower());
            argValues.Add(LobbyConstants.BUY_IN, buyIn.ToString());
            argValues.Add(LobbyConstants.FEE, fee.ToString());
            argValues.Add(LobbyConstants.TOUR_DOLLAR_AMOUNT, TourDollarsAmount.ToString());
            argValues.Add(LobbyConstants.PASSWORD, password);
            _lobbyConnection.SendMessage(LobbyConstants.TOURNAMENT_CONFIRM_REGISTER, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestTournamentTables(string tourId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_TABLES, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestTournamentTablePlayers(string tourId, string tableId, long tableIndex)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.TABLE_ID, tableId);
            argValues.Add(LobbyConstants.TABLE_INDEX, tableIndex.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_TABLE_PLAYERS, ExtensionUtilities.Serialize(argValues));
        }
        public void JoinFastPokerRequest(long instanceId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.INSTANCE_ID, instanceId.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.JOIN_FAST_POKER_REQUEST, ExtensionUtilities.Serialize(argValues));
        }
        public void LeaveFastPokerRequest(long instanceId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.INSTANCE_ID, instanceId.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.LEAVE_FAST_POKER_REQUEST, ExtensionUtilities.Serialize(argValues));
        }
        public void ConfirmJoinFastPokerRequest(long instanceId, long amount, int tableCount)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.INSTANCE_ID, instanceId.ToString());
            argValues.Add(LobbyConstants.AMOUNT, amount.ToString());
            argValues.Add(LobbyConstants.TABLE_COUNT, tableCount.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.CONFIRM_JOIN_FAST_POKER_REQUEST, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestTournamentInfo(string tourId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_INFO, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestTournamentInfoAwards(string tourId, long awardHeaderId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.AWARD_HEADER_ID, awardHeaderId.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_INFO_AWARDS, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestTournamentPlayersUpdate(string tourId, long lastUpdate)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.LAST_UPDATE, lastUpdate.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_TOURNAMENT_PLAYERS_UPDATE, ExtensionUtilities.Serialize(argValues));
        }
        public void FastPokerPlayersRequest(long instanceId, long lastUpdate)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.INSTANCE_ID, instanceId.ToString());
            argValues.Add(LobbyConstants.LAST_UPDATE, lastUpdate.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.FAST_POKER_PLAYERS_REQUEST, ExtensionUtilities.Serialize(argValues));
        }
        // The group type is sent as its number. playMoney goes through bool.ToString without
        // lowering, so it is sent as "True" or "False".
        public void RequestLobbyListUpdatePerGame(TournamentMode groupType, bool playMoney, long nextSegment)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.GROUP_TYPE, ((int)groupType).ToString());
            argValues.Add(LobbyConstants.PLAY_MONEY, playMoney.ToString());
            argValues.Add(LobbyConstants.NEXT_SEGMENT, nextSegment.ToString());
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_LOBBY_LIST_UPDATEPERGAME, ExtensionUtilities.Serialize(argValues));
        }
        public void RequestSpinGoInfo(string tourId, string numberOfToursToRegister)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.NUMBER_TOURS, numberOfToursToRegister);
            _lobbyConnection.SendMessage(LobbyConstants.REQUEST_SPINGO_INFO, ExtensionUtilities.Serialize(argValues));
        }
        public void ConfirmRegisterSpinGo(string tourId, string numberOfToursToRegister)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.NUMBER_TOURS, numberOfToursToRegister);
            _lobbyConnection.SendMessage(LobbyConstants.CONFIRM_REGISTER_SPINGO, ExtensionUtilities.Serialize(argValues));
        }
        public void ObserveSpinGo(string tourId, string maxPrizeTournamentId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            argValues.Add(LobbyConstants.MAX_PRIZE_TOUR_ID, maxPrizeTournamentId);
            _lobbyConnection.SendMessage(LobbyConstants.OBSERVE_SPINGO, ExtensionUtilities.Serialize(argValues));
        }
        public void UnregisterSpinGo(string tourId)
        {
            CheckConnection();
            var argValues = new System.Collections.Generic.Dictionary<string, string>();
            argValues.Add(LobbyConstants.TOUR_ID, tourId);
            _lobbyConnection.SendMessage(LobbyConstants.UNREGISTER_SPINGO, ExtensionUtilities.Serialize(argValues));
        }

        // Returns at once while a reconnect is under way. Otherwise it judges the link lost when
        // it is not connected or when either stamp is more than 14 seconds old. For example, a
        // stamp at t=0 and a check at t=15 give 0 < 1, which raises RestartAction. A good check
        // moves dateLastUpdate to now.
        public void CheckConnection()
        {
            try
            {
                if (_lobbyConnection.IsDisconnecting)
                {
                    Android.Util.Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "CheckConnection IsDisconnecting " + _lobbyConnection.IsDisconnecting.ToString());
                    return;
                }
                if (_lobbyConnection == null || !_lobbyConnection.IsConnected()
                    || dateLastUpdate < DateTime.Now.AddSeconds(-14) || dateLastUpdateReceived < DateTime.Now.AddSeconds(-14))
                {
                    // The latch lets only the first failed check in a session raise RestartAction.
                    // The checks after it do nothing until HandleProcessReceived clears it.
                    if (RestartAction != null && !stopRestartAction)
                    {
                        stopRestartAction = true;
                        RestartAction.Invoke("Connessione persa o cambiata");
                    }
                }
                else
                {
                    dateLastUpdate = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                // Any exception here is logged at debug level and swallowed, so the request that
                // called it is still sent.
                Log.Debug("BindingLobbyService.CheckConnection", ex.Message);
            }

        }

        // Ignored while another reconnect is in progress. Otherwise it closes the connection,
        // waits 1.5 seconds, and starts a new connection with the stored credentials through
        // StartReconnect, then lets the table list timers send again.
        public async Task ReconnectClient(string msg)
        {
            Android.Util.Log.Debug("BindingLobbyService", "ReconnectClient " + msg + " " + DateTime.Now.ToString("yy-MM-dd mm:ss "));
            if (IsDisconnecting())
            {
                Android.Util.Log.Debug("BindingLobbyService.ReconnectClient", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "IsDisconnecting : return");
                return;
            }
            try
            {
                // Set on the old connection so that requests made during the teardown return early
                // from CheckConnection and do not raise RestartAction.
                SetDisconnecting(true);
                Disconnect();
                // Disconnect replaced the connection, so the flag is set again on the new one and
                // holds until StartConnection clears it.
                SetDisconnecting(true);
                // Waits 1500 ms between the teardown and the new connect.
                await Task.Delay(1500);
                StartReconnect();
                requestTableList = true;
            }
            catch (Exception ex)
            {
                Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "ReconnectClient " + ex.Message);
            }
        }

        // Reports false when no connection exists, which lets ReconnectClient go ahead.
        public bool IsDisconnecting()
        {
            if (_lobbyConnection == null)
            {
                Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "IsDisconnecting return false");
                return false;
            }
            Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "IsDisconnecting = " + _lobbyConnection.IsDisconnecting);
            return _lobbyConnection.IsDisconnecting;
        }
        // The flag is stored on the connection object, so it does not carry over to the instance
        // that StopConnection creates.
        public void SetDisconnecting(bool IsDisconnecting)
        {
            if (_lobbyConnection != null)
                _lobbyConnection.IsDisconnecting = IsDisconnecting;
            else
                Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "SetDisconnecting _lobbyConnection = null");
        }

        // Acts only when the connection has a client. It sends DISPOSE first, so the server is
        // told before StopConnection closes the link and replaces it.
        public void Disconnect()
        {
            Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "Try to Disconnect client");
            if (_lobbyConnection != null && _lobbyConnection._connectionClient != null)
            {
                Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "Disconnect");
                SendDispose();
                StopConnection();
            }
            else
                Log.Debug("BindingLobbyService", DateTime.Now.ToString("yy-MM-dd mm:ss ") + "NOT Disconnect");
        }
        // Tears down and logs in again at once on the calling thread with the stored credentials.
        // It does not start the countdown or reset the caches as StartReconnect does.
        private void _connection_DisconnectedConnection(object sender, EventArgs e)
        {
            StopConnection();
            taskConnection.Dispose();
            StartConnection(username, siteCode, concessionId, VersionName);
        }

        // Wraps the platform countdown timer so that its tick and finish callbacks become events
        // that StartCountDown can attach lambdas to.
        public class CountDown : CountDownTimer
        {
            public event TickEvent Tick;
            public event FinishEvent Finish;

            public CountDown(long totaltime, long interval) : base(totaltime, interval)
            {
            }

            /// <summary>
            /// Passes on the milliseconds left, as the platform timer reports them.
            /// </summary>
            public override void OnTick(long millisUntilFinished)
            {
                Tick?.Invoke(millisUntilFinished);
            }

            /// <summary>
            /// Called once when the total time has run out, unless the timer was cancelled.
            /// </summary>
            public override void OnFinish()
            {
                Finish?.Invoke();
            }
        }
        public delegate void TickEvent(long millisUntilFinished);
        public delegate void FinishEvent();
    }
}
