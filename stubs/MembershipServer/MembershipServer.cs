// Stand-in for the membership web service (a sign-up service, not rebuilt here). It answers over
// HTTP on loopback what the sign-up library sends: the OAuth token, and the MembershipSecure.svc
// calls, which need the token it issued, against the provinces, cities, brands and accounts of its
// data file. It writes each request to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MembershipStandIn
{
    public class MembershipServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly List<string> tokens = new List<string>();

        public string BaseUrl { get; }

        public int TokensIssued
        {
            get { lock (tokens) return tokens.Count; }
        }

        public MembershipServer(string dataFile, int port)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            BaseUrl = "http://localhost:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (var server = new MembershipServer(args[0], int.Parse(args[1])))
            {
                Console.WriteLine("Membership stand-in listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Loop()
        {
            try
            {
                while (true)
                    Handle(listener.GetContext());
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException)
            {
                // The listener was closed.
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var body = new StreamReader(request.InputStream).ReadToEnd();
            var name = request.Url.Segments.Last();
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " " + body);
            string reply;
            if (name == "OAuth.svc")
                reply = IssueToken(HttpUtility.ParseQueryString(body)["grant_type"]);
            else if (name == "GetUrlsForService")
                reply = data["brands"].ToString(Formatting.None);
            else if (!Authorized(request.Headers["Authorization"]))
                reply = null;
            else
                reply = Answer(name, JObject.Parse(body));
            context.Response.StatusCode = reply == null ? 401 : 200;
            var bytes = Encoding.UTF8.GetBytes(reply ?? "");
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Only client credentials get a token.
        /// </summary>
        private string IssueToken(string grantType)
        {
            if (grantType != "client_credentials")
                return null;
            var token = Guid.NewGuid().ToString("N");
            lock (tokens)
                tokens.Add(token);
            return new JObject { ["token_type"] = "bearer", ["access_token"] = token, ["expires_in"] = "3600", ["scope"] = "MembershipSecure.svc" }.ToString(Formatting.None);
        }

        /// <summary>
        /// The header is "OAuth " and the token reply, as the library stores it.
        /// </summary>
        private bool Authorized(string header)
        {
            if (header == null || !header.StartsWith("OAuth "))
                return false;
            var token = (string)JObject.Parse(header.Substring(6))["access_token"];
            lock (tokens)
                return tokens.Contains(token);
        }

        private string Answer(string name, JObject request)
        {
            var accounts = (JArray)data["accounts"];
            lock (accounts)
            {
                switch (name)
                {
                    case "GetSSNState":
                        var account = Find(accounts, "SSN", request["ssn"]);
                        return new JObject
                        {
                            ["CheckSsnResult"] = account == null ? 1 : 0,
                            ["UsernameForSiteUrl"] = account?["Username"] ?? "",
                            ["Nickname"] = account?["Nickname"] ?? ""
                        }.ToString(Formatting.None);
                    case "UsernameExists":
                        return JsonConvert.SerializeObject(Find(accounts, "Username", request["username"]) != null);
                    case "NicknameExists":
                        return JsonConvert.SerializeObject(Find(accounts, "Nickname", request["nickname"]) != null);
                    case "CreateAccount":
                        var player = request["player"];
                        if (Find(accounts, "Username", player["Username"]) != null)
                            return new JObject { ["status"] = 1, ["message"] = "Username già in uso" }.ToString(Formatting.None);
                        accounts.Add(new JObject { ["Username"] = player["Username"], ["Nickname"] = player["Nickname"], ["SSN"] = player["SSN"] });
                        return new JObject { ["status"] = 0, ["message"] = "" }.ToString(Formatting.None);
                    case "GetProvinces":
                        return data["provinces"][(string)request["type"]].ToString(Formatting.None);
                    case "GetCities":
                        return (data["cities"][(string)request["provinceName"]] ?? new JArray()).ToString(Formatting.None);
                    default:
                        return null;
                }
            }
        }

        private static JToken Find(JArray accounts, string field, JToken value)
        {
            return accounts.FirstOrDefault(a => (string)a[field] == (string)value);
        }
    }
}
