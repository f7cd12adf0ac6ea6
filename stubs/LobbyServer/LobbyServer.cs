// Stand-in for the poker lobby server (a game's server, not rebuilt here). It listens on loopback
// and speaks the client's framing: version, mode, via and encoding records, the upgrade to TLS with
// a self-signed certificate for localhost, the preamble end and its ack, then sized envelope
// records until the end record. It writes each request to standard output and answers it with the
// messages its data file lists for that action.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LobbyStandIn
{
    public class LobbyServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly X509Certificate2 certificate;
        private readonly List<(string Action, JObject Body)> requests = new List<(string, JObject)>();
        private Stream current;

        /// <summary>
        /// The messages that answer each action: a list of objects with Action and Body.
        /// </summary>
        public Dictionary<string, JArray> Answers { get; }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// Port 0 takes any free port.
        /// </summary>
        public LobbyServer(string certFile, string keyFile, string dataFile, int port = 0)
        {
            // Exported once, so that the key outlives the PEM import on every platform.
            using (var pem = X509Certificate2.CreateFromPemFile(certFile, keyFile))
                certificate = X509CertificateLoader.LoadPkcs12(pem.Export(X509ContentType.Pkcs12), null);
            Answers = JsonConvert.DeserializeObject<Dictionary<string, JArray>>(File.ReadAllText(dataFile));
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (var server = new LobbyServer(args[0], args[1], args[2], int.Parse(args[3])))
            {
                Console.WriteLine("Lobby stand-in listening on port " + server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// The requests received so far, oldest first: action and body.
        /// </summary>
        public List<(string Action, JObject Body)> Requests
        {
            get { lock (requests) return requests.ToList(); }
        }

        /// <summary>
        /// Sends a message to the last client that connected.
        /// </summary>
        public void Push(string action, object body)
        {
            Send(current, action, JToken.FromObject(body));
        }

        /// <summary>
        /// Ends the last client's connection with the end record.
        /// </summary>
        public void End()
        {
            Write(current, new byte[] { 0x07 });
        }

        public void Dispose()
        {
            listener.Stop();
            current?.Dispose();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var net = client.GetStream();
                    // Version (00 major minor), mode (01 mode) and the via record's type (02).
                    Read(net, 6);
                    Read(net, ReadSize(net));
                    // Known encoding record (03 encoding).
                    Read(net, 2);
                    if (net.ReadByte() != 0x09 || Encoding.UTF8.GetString(Read(net, ReadSize(net))) != "application/ssl-tls")
                        return;
                    net.WriteByte(0x0A);
                    using (var ssl = new SslStream(net))
                    {
                        ssl.AuthenticateAsServer(certificate);
                        if (ssl.ReadByte() != 0x0C)
                            return;
                        ssl.WriteByte(0x0B);
                        current = ssl;
                        // Envelope records (06 size message) until the end record (07) or the close.
                        while (ssl.ReadByte() == 0x06)
                            Answer(ssl, Encoding.UTF8.GetString(Read(ssl, ReadSize(ssl))));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                // The client went away.
            }
        }

        private void Answer(Stream stream, string envelope)
        {
            var message = JObject.Parse(envelope);
            var action = (string)message["Header"]["Action"];
            var body = (JObject)message["Body"];
            Console.WriteLine(action + " " + body.ToString(Formatting.None));
            lock (requests)
                requests.Add((action, body));
            if (Answers.TryGetValue(action, out var answers))
                foreach (var answer in answers)
                    Send(stream, (string)answer["Action"], answer["Body"]);
        }

        /// <summary>
        /// Sends the envelope the client parses: a Header with the Action, and the Body.
        /// </summary>
        private void Send(Stream stream, string action, JToken body)
        {
            var message = new JObject { ["Header"] = new JObject { ["Action"] = action }, ["Body"] = body };
            var bytes = Encoding.UTF8.GetBytes(message.ToString(Formatting.None));
            Write(stream, new[] { (byte)0x06 }.Concat(EncodeSize(bytes.Length)).Concat(bytes).ToArray());
        }

        private void Write(Stream stream, byte[] bytes)
        {
            lock (this)
                stream.Write(bytes, 0, bytes.Length);
        }

        private static byte[] Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            stream.ReadExactly(buffer, 0, count);
            return buffer;
        }

        private static int ReadSize(Stream stream)
        {
            int size = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException();
                size |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                    return size;
            }
        }

        private static IEnumerable<byte> EncodeSize(int size)
        {
            for (; size > 0x7F; size >>= 7)
                yield return (byte)((size & 0x7F) | 0x80);
            yield return (byte)size;
        }
    }
}
