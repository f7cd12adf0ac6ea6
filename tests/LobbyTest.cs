using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using CalneFen;
using LobbyStandIn;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>
    /// A lobby stand-in with the README's data file, and BindingLobbyService bound and started as
    /// the example does it.
    /// </summary>
    public abstract class LobbyTest : IDisposable
    {
        protected readonly LobbyServer server;
        protected readonly BindingLobbyService lobby;
        /// <summary>
        /// This one intent holds the account and site extras for every start, and Start adds the
        /// fast-login flag to this same object.
        /// </summary>
        private readonly Intent intent = new Intent()
            .PutExtra(ConnectionString.Username, "mrossi82")
            .PutExtra(ConnectionString.SiteCode, "MGS0021")
            .PutExtra(ConnectionString.ConcessionId, "15001")
            .PutExtra(ConnectionString.VersionName, "1.0");

        protected LobbyTest()
        {
            var cert = Environment.GetEnvironmentVariable("SSL_CERT_FILE");
            server = new LobbyServer(cert, Path.ChangeExtension(cert, ".key"), Path.Combine(AppContext.BaseDirectory, "lobby.json"));
            ConnectionString.EnetIp = "localhost";
            ConnectionString.EnetPort = server.Port;
            ConnectionString.EnetUrl = "net.tcp://localhost/LobbyService.svc";
            // The tests call the instance the binder exposes, not the object OnBind was called on.
            lobby = ((LobbyServiceBinder)new BindingLobbyService().OnBind(intent)).ServiceInstance;
        }

        protected void Start(bool fastLogin = false)
        {
            lobby.OnStartCommand(intent.PutExtra(ConnectionString.MyFastLogin, fastLogin), 0, 1);
        }

        /// <summary>
        /// Starts and waits for the login's answers to arrive.
        /// </summary>
        protected void LogIn()
        {
            // The handler has to be attached before Start, because details raised before
            // subscribing would never reach the list and the wait would time out.
            var details = Capture<UserDetails>(h => lobby.UserDetailsAction += h);
            Start();
            Until(() => details.Count > 0);
        }

        /// <summary>
        /// Collects every value an event raises.
        /// </summary>
        protected static List<T> Capture<T>(Action<Action<T>> subscribe)
        {
            var raised = new List<T>();
            // The list is locked because events may be raised on the client's threads while the
            // test is reading it.
            subscribe(x => { lock (raised) raised.Add(x); });
            return raised;
        }

        protected static void Until(Func<bool> condition, int seconds = 10)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked every 20 ms. Once more than the given seconds have passed,
            // TimeoutException is thrown, so with the default a missing event fails the test after
            // about ten seconds.
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The body of the first request of that action the stand-in receives.
        /// </summary>
        protected JObject Request(string action)
        {
            Until(() => server.Requests.Any(r => r.Action == action));
            // Requests returns a new copy on each read, so this second read sees at least what the
            // wait saw.
            return server.Requests.First(r => r.Action == action).Body;
        }

        protected void Answer(string request, string action, object body)
        {
            server.Answers[request] = new JArray(new JObject { ["Action"] = action, ["Body"] = JToken.FromObject(body) });
        }

        public void Dispose()
        {
            lobby.Disconnect();
            server.Dispose();
        }
    }
}
