// Stand-in for the Apollo SDK's connector: a TCP connection to tcp://host:port carrying each packet behind a 4-byte big-endian length.
// Its first packet on each connection is the signed-in account's open id (UTF-8, empty if none), as the real connector
// authenticates the account when it connects; the game's own packets follow.
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;

namespace Apollo
{
    public delegate void ConnectEventHandler(ApolloResult result, ApolloLoginInfo loginInfo);

    public delegate void ConnectResultHandler(ApolloResult result);

    public delegate void RecvedDataHandler();

    public delegate void RouteChangedHandler(ulong serverId);

    public interface IApolloConnector
    {
        event ConnectEventHandler ConnectEvent;
        event ConnectResultHandler ReconnectEvent;
        event ConnectResultHandler DisconnectEvent;
        event ConnectResultHandler ErrorEvent;
        event RecvedDataHandler RecvedDataEvent;
        event RouteChangedHandler RouteChangedEvent;

        bool Connected { get; }

        void SetProtocolVersion(int headVersion, int bodyVersion);
        void SetSecurityInfo(ApolloEncryptMethod encryptMethod, ApolloKeyMaking keyMaking, string dhp);
        void SetRouteInfo(ApolloZoneRouteInfo routeInfo);
        void SetRouteInfo(ApolloServerRouteInfo routeInfo);
        ApolloResult Connect();
        void Reconnect();
        void Disconnect();
        ApolloResult WriteData(byte[] data, int len);
        ApolloResult ReadData(ref byte[] data, ref int len);
        void GetSessionStopReason(ref int result, ref int reason, ref int excode);
        ApolloResult ReportAccessToken(string accessToken, ulong expire);
    }

    /// <summary>
    /// The socket is read on a thread of its own; events are queued and raised on the game's frame
    /// loop (ApolloUpdate). Route, security and protocol version are kept and not used.
    /// </summary>
    public class ApolloConnector : IApolloConnector
    {
        /// <summary>
        /// Host and port come from the URL given at construction and never change; Reconnect dials
        /// the same address.
        /// </summary>
        private readonly string m_Host;
        private readonly int m_Port;
        private ulong m_ServerId;
        private TcpClient m_Client;
        private NetworkStream m_Stream;
        private bool m_Connected;
        private ApolloResult m_StopResult;
        /// <summary>
        /// 1 while an OnData call is posted and not yet run, so a burst of packets posts one
        /// OnData, not one per packet.
        /// </summary>
        private int m_DataPosted;
        /// <summary>
        /// Filled by the reader thread and drained by ReadData on the frame loop, so it has to be
        /// safe across threads.
        /// </summary>
        private readonly ConcurrentQueue<byte[]> m_Packets = new ConcurrentQueue<byte[]>();
        private readonly object m_WriteLock = new object();

        public event ConnectEventHandler ConnectEvent;
        public event ConnectResultHandler ReconnectEvent;
        public event ConnectResultHandler DisconnectEvent;
        public event ConnectResultHandler ErrorEvent;
        public event RecvedDataHandler RecvedDataEvent;
        public event RouteChangedHandler RouteChangedEvent;

        public ApolloConnector(string url)
        {
            Uri uri = new Uri(url);
            m_Host = uri.Host;
            m_Port = uri.Port;
            ApolloUpdate.Ensure();
        }

        public bool Connected
        {
            get { return m_Connected; }
        }

        public void SetProtocolVersion(int headVersion, int bodyVersion)
        {
        }

        public void SetSecurityInfo(ApolloEncryptMethod encryptMethod, ApolloKeyMaking keyMaking, string dhp)
        {
        }

        public void SetRouteInfo(ApolloZoneRouteInfo routeInfo)
        {
        }

        public void SetRouteInfo(ApolloServerRouteInfo routeInfo)
        {
            m_ServerId = routeInfo.ServerId;
        }

        /// <summary>
        /// Returns Success at once; the real outcome comes later through ConnectEvent, raised on
        /// the frame loop.
        /// </summary>
        public ApolloResult Connect()
        {
            Open(false);
            return ApolloResult.Success;
        }

        public void Reconnect()
        {
            // Close runs first so the old client stops being m_Client; its pending connect
            // completion then fails the client check and is dropped.
            Close();
            Open(true);
        }

        public void Disconnect()
        {
            // Read before Close clears it, so DisconnectEvent is raised only when a connection was
            // up.
            bool wasConnected = m_Connected;
            Close();
            if (wasConnected)
            {
                ApolloUpdate.Post(() => Raise(DisconnectEvent, ApolloResult.Success));
            }
        }

        public ApolloResult WriteData(byte[] data, int len)
        {
            // The field is read once because Close may null it. Lost gets this stream, so a
            // failure on a replaced stream is ignored.
            NetworkStream stream = m_Stream;
            if (!m_Connected || stream == null)
            {
                return ApolloResult.AR_Error;
            }
            byte[] packet = Frame(data, len);
            try
            {
                // Keeps the bytes of one packet together when WriteData is called from more than
                // one thread.
                lock (m_WriteLock)
                {
                    stream.Write(packet, 0, packet.Length);
                }
                return ApolloResult.Success;
            }
            catch (Exception)
            {
                Lost(stream);
                return ApolloResult.AR_Error;
            }
        }

        public ApolloResult ReadData(ref byte[] data, ref int len)
        {
            byte[] packet;
            if (!m_Packets.TryDequeue(out packet))
            {
                return ApolloResult.DataEmpty;
            }
            // The caller's buffer is reused when it is big enough, so data may be longer than the
            // packet; len gives the payload size.
            if (data == null || data.Length < packet.Length)
            {
                data = new byte[packet.Length];
            }
            Buffer.BlockCopy(packet, 0, data, 0, packet.Length);
            len = packet.Length;
            return ApolloResult.Success;
        }

        public void GetSessionStopReason(ref int result, ref int reason, ref int excode)
        {
            result = (int)m_StopResult;
            reason = 0;
            excode = 0;
        }

        public ApolloResult ReportAccessToken(string accessToken, ulong expire)
        {
            return ApolloResult.Success;
        }

        private void Open(bool reconnect)
        {
            TcpClient client = new TcpClient();
            client.NoDelay = true;
            m_Client = client;
            // The completion runs on a pool thread; only the stream setup happens there, and the
            // state change is posted to the frame loop.
            client.ConnectAsync(m_Host, m_Port).ContinueWith(task =>
            {
                // A client that Close or a later Open has replaced counts as failed.
                bool ok = !task.IsFaulted && !task.IsCanceled && client == m_Client;
                try
                {
                    if (ok)
                    {
                        NetworkStream stream = client.GetStream();
                        ApolloAccountInfo account = ApolloAccountService.Instance.Account;
                        byte[] openId = System.Text.Encoding.UTF8.GetBytes(account == null || account.OpenId == null ? string.Empty : account.OpenId);
                        // Written before m_Stream is set and the reader starts, so the open id is
                        // always the first packet. An open id of "abc" sends 3 + 4 = 7 bytes.
                        stream.Write(Frame(openId, openId.Length), 0, openId.Length + 4);
                        m_Stream = stream;
                        Thread reader = new Thread(() => ReadLoop(stream));
                        reader.IsBackground = true;
                        reader.Start();
                    }
                }
                catch (Exception)
                {
                    ok = false;
                }
                // Posted on failure too, so Connect and Reconnect always get a result event.
                ApolloUpdate.Post(() => OnOpened(client, ok, reconnect));
            });
        }

        private void OnOpened(TcpClient client, bool ok, bool reconnect)
        {
            // A completion that lands after Disconnect or Reconnect raises nothing.
            if (client != m_Client)
            {
                return;
            }
            m_Connected = ok;
            ApolloResult result = ok ? ApolloResult.Success : ApolloResult.AR_Error;
            if (reconnect)
            {
                Raise(ReconnectEvent, result);
                return;
            }
            ApolloLoginInfo loginInfo = new ApolloLoginInfo();
            loginInfo.AccountInfo = ApolloAccountService.Instance.Account ?? new ApolloAccountInfo();
            loginInfo.ServerInfo.ServerId = m_ServerId;
            if (ConnectEvent != null)
            {
                ConnectEvent(result, loginInfo);
            }
            // Only after a successful connect, and only when SetRouteInfo gave a non-zero server
            // id.
            if (ok && m_ServerId != 0 && RouteChangedEvent != null)
            {
                RouteChangedEvent(m_ServerId);
            }
        }

        private void ReadLoop(NetworkStream stream)
        {
            try
            {
                byte[] packet;
                while ((packet = ReadPacket(stream)) != null)
                {
                    m_Packets.Enqueue(packet);
                    // Only the first packet after OnData has run posts another OnData.
                    if (Interlocked.Exchange(ref m_DataPosted, 1) == 0)
                    {
                        ApolloUpdate.Post(OnData);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached at end of stream or on a read error, including a Close from this side; Lost
            // ignores it then because m_Stream has changed.
            Lost(stream);
        }

        /// <summary>
        /// One packet on the wire: a 4-byte big-endian payload length, then the payload.
        /// </summary>
        public static byte[] Frame(byte[] data, int len)
        {
            // len 300 gives the header 00 00 01 2C. len must not exceed data.Length.
            byte[] packet = new byte[len + 4];
            packet[0] = (byte)(len >> 24);
            packet[1] = (byte)(len >> 16);
            packet[2] = (byte)(len >> 8);
            packet[3] = (byte)len;
            Buffer.BlockCopy(data, 0, packet, 4, len);
            return packet;
        }

        /// <summary>
        /// The next whole packet's payload, or null once the stream has ended.
        /// </summary>
        public static byte[] ReadPacket(NetworkStream stream)
        {
            byte[] head = new byte[4];
            if (!ReadFull(stream, head))
            {
                return null;
            }
            // The header is read back big-endian: 00 00 01 2C gives 300, and a zero length gives
            // an empty payload.
            byte[] packet = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
            return ReadFull(stream, packet) ? packet : null;
        }

        private static bool ReadFull(NetworkStream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                // Read returns 0 at end of stream; a packet cut short makes ReadPacket return
                // null.
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void OnData()
        {
            // Cleared before the handler runs, so packets queued after this point post a new
            // OnData.
            Interlocked.Exchange(ref m_DataPosted, 0);
            // Not raised once closed; packets already queued stay until ReadData takes them.
            if (m_Connected && RecvedDataEvent != null)
            {
                RecvedDataEvent();
            }
        }

        private void Lost(NetworkStream stream)
        {
            ApolloUpdate.Post(() =>
            {
                // Only a loss on the live connection is reported, and only once, because Close
                // clears m_Connected.
                if (stream != m_Stream || !m_Connected)
                {
                    return;
                }
                Close();
                m_StopResult = ApolloResult.PeerClosed;
                Raise(ErrorEvent, ApolloResult.PeerClosed);
            });
        }

        private void Close()
        {
            // Close itself raises no event; each caller raises its own.
            m_Connected = false;
            TcpClient client = m_Client;
            m_Client = null;
            m_Stream = null;
            if (client != null)
            {
                client.Close();
            }
        }

        private static void Raise(ConnectResultHandler handler, ApolloResult result)
        {
            if (handler != null)
            {
                handler(result);
            }
        }
    }
}
