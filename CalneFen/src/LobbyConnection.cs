/*
 * Wraps a ConnectionClient for the lobby service and turns its traffic into action/body pairs.
 * StartConnection opens a fresh client with a TLS upgrade and subscribes to its events. Each
 * received record is parsed as JSON with Header and Body members, and ProcessReceived gets the
 * header's Action and the body text. SendMessage builds the outgoing envelope and passes it to
 * SendEnvelopeMessage.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalneFen
{
    public class LobbyConnection
    {
        private readonly static String CLASSNAME = typeof(LobbyConnection).Name;
        public ConnectionClient _connectionClient;
        public bool IsDisconnecting = false;


        public event Action<string, string> ProcessReceived;

        protected Dictionary<String, MessageProcessorBase> Processors { get; set; } = new Dictionary<string, MessageProcessorBase>();

        /// <summary>
        /// Host and port are read from ConnectionString when this object is created, so later
        /// changes there do not reach this instance.
        /// </summary>
        string ipAddress = ConnectionString.EnetIp;
        int port = ConnectionString.EnetPort;

        /// <summary>
        /// Calling this again tears down the previous client first, so at most one client is
        /// attached. Connect logs errors instead of throwing, so check IsConnected() afterwards;
        /// the ConnectionClient constructor can still throw if the host is unreachable.
        /// </summary>
        public void StartConnection()
        {
            StopConnection();
            _connectionClient = new ConnectionClient(ipAddress, port);
            _connectionClient.Connect("LobbyService.svc", true);
            _connectionClient.ProcessMessage += _connection_ProcessMessage;
            _connectionClient.Disconnected += _connection_Disconnected;
        }
        /// <summary>
        /// Detaches both handlers before Dispose, so a read callback that ends after the socket
        /// closes no longer reaches this object. Exceptions are logged.
        /// </summary>
        public void StopConnection()
        {
            try
            {
                Android.Util.Log.Verbose(CLASSNAME, "StopConnection: Try to close connection");
                if (_connectionClient != null)
                {
                    Android.Util.Log.Verbose(CLASSNAME, "StopConnection: Connection stopped");
                    _connectionClient.ProcessMessage -= _connection_ProcessMessage;
                    _connectionClient.Disconnected -= _connection_Disconnected;
                    _connectionClient.Dispose();
                    _connectionClient = null;
                }
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error(CLASSNAME, "StopConnection: " + ex.Message);
            }
        }

        void _connection_ProcessMessage(object sender, ConnectionEventArgs e)
        {
            if (e.Message.Contains("SpinTablesFast"))
            {
                Android.Util.Log.Verbose(CLASSNAME, string.Format(DateTime.Now.ToString("yy-MM-dd mm:ss") + " Received: {0} {1}" ,e.Message.Length, e.Message.Substring(0, (e.Message.Length / 2))));
                Android.Util.Log.Verbose(CLASSNAME, string.Format(DateTime.Now.ToString("yy-MM-dd mm:ss") + " Received: {0} {1}" ,e.Message.Length, e.Message.Substring((e.Message.Length / 2) + 1)));
            }

            try
            {
                // Parsing takes two passes: the whole message as an object map, then Header
                // re-parsed from its JSON text into strings. A missing Header, Body or Action key
                // throws, and the message is dropped with a log entry.
                var messageHeader = JsonConvert.DeserializeObject<Dictionary<String, Object>>(e.Message);
                var header = JsonConvert.DeserializeObject<Dictionary<String, String>>(messageHeader["Header"].ToString());
                var action = header["Action"];
                // Body is passed on as JSON text and is not parsed here.
                var body = messageHeader["Body"].ToString();

                ProcessReceived?.Invoke(action, body);
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error(CLASSNAME, "connection_ProcessMessage: " + ex.Message);
            }
        }

        /// <summary>
        /// This only logs. It neither reconnects nor clears _connectionClient, so IsConnected()
        /// afterwards returns the client's own false flag.
        /// </summary>
        void _connection_Disconnected(object sender, EventArgs e)
        {
            Android.Util.Log.Verbose(CLASSNAME, "LobbyConnector._connection_Disconnected: Handle server disconnection");
        }

        public void SendMessage(string action)
        {
            SendMessage(action, string.Empty);
        }
        public void SendMessage(string action, string mbody)
        {
            // Doubled braces are format escapes. mbody goes inside the body's braces, so it must
            // be member text without outer braces: "TableId": 5 gives Body : { "TableId": 5 }, and
            // an empty body gives an empty object. MessageId is the same fixed value on every
            // message.
            string msg = string.Format(@"{{ Header : {{ ""To"": ""{0}"", ""Action"": ""{1}"", ""MessageId"" : ""12345""}} , Body : {{ {2} }} }} ",
                                                ConnectionString.EnetUrl, action, mbody);

            // Dispose is what a disconnect sends, so it goes out while the connection is disconnecting.
            if (!IsDisconnecting || action == LobbyConstants.DISPOSE)
                _connectionClient?.SendEnvelopeMessage(msg);
        }
        /// <summary>
        /// Reports the client's own flag, which ReadCallback clears before raising Disconnected.
        /// </summary>
        public bool IsConnected()
        {
            if (_connectionClient == null)
            {
                Android.Util.Log.Debug(CLASSNAME, "In not connected");
                return false;
            }
            return _connectionClient.IsConnected;
        }
    }
}
