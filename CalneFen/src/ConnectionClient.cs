/*
 * Speaks the net.tcp message framing over one TCP connection, optionally switched to TLS. Connect
 * sends the preamble, then the optional upgrade, then the preamble end record; the upgrade and the
 * end record each wait for a reply whose first byte is checked. Connect then starts an
 * asynchronous read loop. ReadCallback reads a five-byte header, decodes the 7-bit length, reads
 * the rest of the record and raises ProcessMessage with the UTF-8 text before re-arming itself.
 * Once _isUpgraded is set, every write and read goes through the SslStream instead of the raw
 * socket.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;

namespace CalneFen
{
    /// <summary>
    /// Payload of ProcessMessage. ReadCallback sets Message to the decoded record text, IsSending
    /// to false and Sender to the relative service address given to Connect.
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        public string Message { get; set; }
        public bool IsSending { get; set; }
        public string Sender { get; set; }
    }

    public class ConnectionClient : IDisposable
    {
        TcpClient _tcpClient;
        int _port;
        /// <summary>
        /// Chooses between the raw socket and _upgradedClient in Send, Receive and every read. It
        /// is set only once the upgrade handshake is done.
        /// </summary>
        bool _isUpgraded;
        SslStream _upgradedClient;
        string _serviceAddress;
        public bool IsConnected { get; private set; }

        public event EventHandler<ConnectionEventArgs> ProcessMessage;
        public event EventHandler<EventArgs> Disconnected;
        private readonly static String CLASSNAME = typeof(ConnectionClient).Name;
        string _hostName = string.Empty;
        /// <summary>
        /// Only Send takes this lock, so concurrent writers cannot interleave record bytes. Reads
        /// take no lock.
        /// </summary>
        private readonly object objLock = new object();

        /// <summary>
        /// The TcpClient constructor resolves the host and connects immediately, so an unreachable
        /// host throws here, outside Connect's logging. No framing bytes go out until Connect is
        /// called.
        /// </summary>
        public ConnectionClient(string hostName, int port)
        {
            _hostName = hostName;
            _port = port;
            _tcpClient = new TcpClient(hostName, port);
            _tcpClient.SendBufferSize = 1073741823;
            _tcpClient.ReceiveBufferSize = 1073741823;
        }
        private string GetFullServiceAddress(string relativeAddress)
        {
            return string.Format(@"net.tcp://{0}:{1}/{2}", _hostName, _port, relativeAddress);
        }

        /// <summary>
        /// Call this once after construction and before SendEnvelopeMessage. Failures are logged
        /// and swallowed, so callers learn of them only through IsConnected staying false.
        /// </summary>
        public void Connect(string serviceAddress, bool upgrade)
        {
            try
            {
                _serviceAddress = serviceAddress;

                SendPreamble(serviceAddress);

                if (upgrade)
                    SendUpgrade();

                // This must come after SendUpgrade, because the upgrade record and its reply have
                // to use the raw socket. Setting it earlier would make Send and Receive use an
                // SslStream that does not exist yet. From the end record on, all traffic goes
                // through TLS.
                _isUpgraded = upgrade;

                SendPreambleEndRecord();

                // The read loop starts with a 5-byte buffer: one record-type byte plus up to four
                // size bytes, enough to learn a record's length.
                var state = new StateObject();
                state.PrepareBuffer(5);

                try
                {
                    if (_isUpgraded)
                        _upgradedClient.BeginRead(state.Buffer, 0, 5, ReadCallback, state);
                    else
                        _tcpClient.Client.BeginReceive(state.Buffer, 0, 5, SocketFlags.None, ReadCallback, state);

                    // This is reached once the first asynchronous read has been started, not when
                    // any reply has arrived.
                    IsConnected = true;
                }
                catch (Exception exc)
                {
                    Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.Connect.Thread: " + exc.Message);

                }
            }
            catch (Exception exc)
            {
                Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.Connect: " + exc.Message);

            }
        }
        /// <summary>
        /// Writes the single end byte 0x07, which ReadCallback also treats as the peer closing. It
        /// does not close the socket itself.
        /// </summary>
        public void Disconnect()
        {
            Send(new byte[] { 0x07 });
        }

        /// <summary>
        /// Sends the opening bytes in one write: a fixed byte sequence, the full via address
        /// prefixed by its 7-bit encoded length, then two fixed trailing bytes. No reply is read
        /// here.
        /// </summary>
        void SendPreamble(string serviceAddress)
        {
            var preamble = new List<byte>();
            var preambleVersion = new byte[]
                {
                        0x00, 0x01, 0, 1,
                        0x02, 0x02
                };
            var encodedServiceAddress = System.Text.Encoding.Default.GetBytes(GetFullServiceAddress(serviceAddress));

            var encodedSize = GetEncodedMessageSize(encodedServiceAddress.Length);
            var viaRecord = new byte[] { 0x03, 0x08 };

            preamble.AddRange(preambleVersion);
            preamble.AddRange(encodedSize);
            preamble.AddRange(encodedServiceAddress);
            preamble.AddRange(viaRecord);

            Send(preamble.ToArray());
        }
        /// <summary>
        /// Sends the upgrade record (type byte, length, content-type text) and waits for a reply
        /// starting with 0x0A. It then wraps the socket stream in an SslStream and runs the TLS
        /// handshake against the constructor's host name.
        /// </summary>
        void SendUpgrade()
        {
            var upgradeRecord = new List<byte>();
            var upgradeRecordType = new byte[] { 0x09 };
            var contentType = System.Text.Encoding.Default.GetBytes("application/ssl-tls");
            var contentTypeEncodedSize = GetEncodedMessageSize(contentType.Length);

            upgradeRecord.AddRange(upgradeRecordType);
            upgradeRecord.AddRange(contentTypeEncodedSize);
            upgradeRecord.AddRange(contentType);

            Send(upgradeRecord.ToArray());

            // One blocking read of up to 100 bytes. Only the first byte is checked; anything after
            // it in the buffer is ignored.
            var upgradeResponse = new Byte[100];
            this.Receive(upgradeResponse);

            if (upgradeResponse[0] != 0x0A)
                throw new Exception("Upgrade failed");

            // The certificate is accepted only when SslPolicyErrors is None, so a name mismatch or
            // untrusted chain makes AuthenticateAsClient throw, which Connect logs. With
            // leaveInnerStreamOpen set to false, disposing this stream also closes the network
            // stream.
            _upgradedClient = new SslStream(_tcpClient.GetStream(), false, ((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None), null);
            _upgradedClient.AuthenticateAsClient(_hostName);
        }
        /// <summary>
        /// Sends the one-byte preamble end record and expects a reply starting with 0x0B. After an
        /// upgrade, this exchange already runs over TLS.
        /// </summary>
        void SendPreambleEndRecord()
        {
            var preamble = new List<byte>();
            var preambleEndRecord = new byte[] { 0x0C };

            preamble.AddRange(preambleEndRecord);

            Send(preamble.ToArray());

            var preambleAck = new Byte[100];
            this.Receive(preambleAck);

            if (preambleAck[0] != 0x0B)
                throw new Exception("Preamble error");
        }

        /// <summary>
        /// Errors are logged, not rethrown, so a failed write stays invisible to the caller. The
        /// handshake steps notice it only when the expected reply byte is missing.
        /// </summary>
        private void Send(byte[] buffer)
        {
            try
            {
                lock (objLock)
                {
                    if (_isUpgraded)
                        _upgradedClient.Write(buffer);
                    else
                        _tcpClient.Client.Send(buffer, 0, buffer.Length, SocketFlags.None);
                }
            }
            catch (Exception exc)
            {
                Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.Send: " + exc.Message);
            }
        }
        /// <summary>
        /// Blocking read used only during the handshake, before the asynchronous loop starts. On an
        /// error the fresh buffer stays all zero, so the caller's first-byte check fails and
        /// throws.
        /// </summary>
        private void Receive(byte[] buffer)
        {
            try
            {
                if (_isUpgraded)
                    _upgradedClient.Read(buffer, 0, buffer.Length);
                else
                    _tcpClient.Client.Receive(buffer, 0, buffer.Length, SocketFlags.None);
            }
            catch (Exception exc)
            {
                Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.Receive: " + exc.Message);
            }
        }
        /// <summary>
        /// Runs one state machine per connection, sharing a single StateObject. In header phase it
        /// fills 5 bytes, works out the record length and switches to body phase. In body phase it
        /// fills the rest, raises ProcessMessage and returns to header phase. Every path except
        /// close and error re-arms exactly one read.
        /// </summary>
        private void ReadCallback(IAsyncResult ar)
        {
            try
            {
                var state = (StateObject)ar.AsyncState;

                var read = _isUpgraded ? _upgradedClient.EndRead(ar) : _tcpClient.Client.EndReceive(ar);
                // Nothing read means the server closed the connection.
                if (read == 0)
                    throw new System.IO.EndOfStreamException("Connection closed by the server");

                // A read may bring less than it asked for (TLS gives one record at a time): read on
                // until the buffer is full, unless the end record came.
                state.Count += read;
                if (state.Count < state.Buffer.Length && !(state.ProcessHeader && state.Buffer[0] == 0x07))
                {
                    if (_isUpgraded)
                        _upgradedClient.BeginRead(state.Buffer, state.Count, state.Buffer.Length - state.Count, ReadCallback, state);
                    else
                        _tcpClient.Client.BeginReceive(state.Buffer, state.Count, state.Buffer.Length - state.Count, SocketFlags.None, ReadCallback, state);
                    return;
                }

                // An end byte in header phase closes the client without re-arming a read, which
                // ends the loop.
                if (state.ProcessHeader)
                {
                    if (state.Buffer[0] == 0x07)
                    {
                        _tcpClient.Close();
                        IsConnected = false;
                        OnDisconnected(new EventArgs());
                        return;
                    }

                    // Byte 0 is the record type, and the size starts at byte 1.
                    var size = GetDecodedMessageSize(state.Buffer);

                    // Header bytes left after the type byte and the size bytes already belong to
                    // the payload. Example: a size of 300 is encoded as 0xAC 0x02, so
                    // SizeBytesCount is 2, the leftover is (5 - 2) - 1 = 2, buffer[3..4] is
                    // payload, and 298 more bytes are read.
                    var amountInBufferRemaining = (5 - size.SizeBytesCount) - 1;
                    var bytesRemaining = size.Size - amountInBufferRemaining;

                    // Skip(5 - leftover) starts at the first payload byte, which is Skip(3) in the
                    // example above.
                    state.FullMessage.AddRange(state.Buffer.Skip((5 - amountInBufferRemaining)));

                    state.ProcessHeader = !state.ProcessHeader;
                    state.PrepareBuffer(bytesRemaining);

                    if (_isUpgraded)
                        _upgradedClient.BeginRead(state.Buffer, 0, bytesRemaining, ReadCallback, state);
                    else
                        _tcpClient.Client.BeginReceive(state.Buffer, 0, bytesRemaining, SocketFlags.None, ReadCallback, state);
                }
                else
                {
                    // The body bytes follow the header's leftover bytes already in FullMessage,
                    // giving the whole payload in order.
                    state.FullMessage.AddRange(state.Buffer);

                    state.ProcessHeader = !state.ProcessHeader;

                    // Handlers run on the read callback's thread, and the next read is started
                    // only after they return.
                    OnProcessMessage(new ConnectionEventArgs()
                    {
                        Message = Encoding.UTF8.GetString(state.FullMessage.ToArray()),
                        IsSending = false,
                        Sender = _serviceAddress,
                    });

                    // Clears FullMessage and goes back to a 5-byte header read for the next
                    // record.
                    state.FullMessage.Clear();
                    state.PrepareBuffer(5);
                    if (_isUpgraded)
                        _upgradedClient.BeginRead(state.Buffer, 0, 5, ReadCallback, state);
                    else
                        _tcpClient.Client.BeginReceive(state.Buffer, 0, 5, SocketFlags.None, ReadCallback, state);
                }
            }
            catch (Exception exc)
            {
                Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.ReadCallback: " + exc.Message);
                // The read loop ends here, so the connection is down.
                IsConnected = false;
                OnDisconnected(new EventArgs());
            }
        }

        /// <summary>
        /// Encodes a length as 7-bit groups, low group first, with the high bit set on every byte
        /// but the last. Examples: 300 gives 0xAC (44 | 0x80) then 0x02; 127 gives 0x7F; 128 gives
        /// 0x80 0x01.
        /// </summary>
        byte[] GetEncodedMessageSize(int value)
        {
            var mcBytes = new List<byte>();

            while ((value & ~0x7F) != 0)
            {
                mcBytes.Add((byte)((value & 0x7F) | 0x80));
                value >>= 7;
            }
            mcBytes.Add((byte)value);

            return mcBytes.ToArray();
        }
        /// <summary>
        /// Reverses GetEncodedMessageSize on a header buffer, starting after the type byte. It
        /// stops at the first byte without the high bit and returns the size and the number of
        /// bytes that encoded it. Example: type, 0xAC, 0x02 gives Size 300 and SizeBytesCount 2.
        /// </summary>
        ReceivedMessageSize GetDecodedMessageSize(byte[] buffer)
        {
            var count = 0;
            var index = 1;
            var result = 0;
            var i = 0;

            while (count < buffer.Length)
            {
                var current = buffer[index];
                result |= (current & 0x7F) << (i * 7);
                count++;
                if (i == 4 && ((current & 0xF8) != 0))
                    throw new Exception();
                i++;
                if ((current & 0x80) == 0)
                    break;

                index++;
            }

            return new ReceivedMessageSize { Size = result, SizeBytesCount = count };
        }

        /// <summary>
        /// Frames text as an envelope record: the record byte, the 7-bit length, then the bytes.
        /// The length counts encoded bytes, not characters.
        /// </summary>
        public void SendEnvelopeMessage(string message)
        {
            var messageRecordType = (byte)0x06;

            var bytes = System.Text.Encoding.Default.GetBytes(message);
            var encodedSize = GetEncodedMessageSize(bytes.Length);

            var messageRecord = new List<byte>();

            messageRecord.Add(messageRecordType);
            messageRecord.AddRange(encodedSize);
            messageRecord.AddRange(bytes);

            Send(messageRecord.ToArray());
        }
        /// <summary>
        /// Handler exceptions are logged here so they never reach ReadCallback's catch, which would
        /// mark the connection down.
        /// </summary>
        private void OnProcessMessage(ConnectionEventArgs e)
        {
            try
            {
                if (ProcessMessage != null)
                    ProcessMessage(this, e);
            }
            catch (Exception exc)
            {
                Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.OnProcessMessage: " + exc.Message);
            }
        }
        /// <summary>
        /// Unlike OnProcessMessage, this does not catch handler exceptions.
        /// </summary>
        private void OnDisconnected(EventArgs e)
        {
            if (Disconnected != null)
                Disconnected(this, e);
        }
        /// <summary>
        /// Sends the end byte before closing so the server sees an orderly end. Closing the TCP
        /// client after disposing the SslStream releases the socket in both modes.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Disconnect();
                _upgradedClient?.Dispose();
                _tcpClient?.Close();
                _tcpClient = null;
                _upgradedClient = null;
            }
            catch (Exception exc)
            {
                Android.Util.Log.Error(CLASSNAME, "ConnectionHelper.Dispose: " + exc.Message);
            }
        }

        /// <summary>
        /// Read state passed to every BeginRead or BeginReceive as AsyncState. One instance lives
        /// for the whole connection.
        /// </summary>
        private class StateObject
        {
            public StateObject()
            {
                FullMessage = new List<byte>();
                ProcessHeader = true;
            }

            public byte[] Buffer { get; private set; }
            public List<byte> FullMessage { get; set; }
            public bool ProcessHeader { get; set; }
            /// <summary>
            /// Number of bytes filled in Buffer so far. ReadCallback uses it as the offset when a
            /// read comes back short.
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// Allocates a new buffer rather than clearing the old one, so its size also sets how
            /// many bytes the next phase waits for. Count goes back to 0.
            /// </summary>
            public void PrepareBuffer(int size)
            {
                Buffer = new byte[size];
                Count = 0;
            }
        }
        /// <summary>
        /// Result of decoding a header: the payload length and how many bytes its encoding took.
        /// </summary>
        private class ReceivedMessageSize
        {
            public int Size { get; set; }
            public int SizeBytesCount { get; set; }
        }
    }
}
