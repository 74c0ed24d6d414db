// Stand-in for the uPLibrary.Networking.M2Mqtt client library, which is not served for net48:
// a small MQTT 3.1.1 client over TCP with only the members the two programs call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    /// <summary>
    /// Only None exists in this stub; the library's enum also lists SSL and TLS versions.
    /// </summary>
    public enum MqttSslProtocols { None }

    public class MqttClient
    {
        public delegate void ConnectionClosedEventHandler(object sender, EventArgs e);
        public delegate void MqttMsgPublishedEventHandler(object sender, MqttMsgPublishedEventArgs e);
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);
        public delegate void MqttMsgSubscribedEventHandler(object sender, MqttMsgSubscribedEventArgs e);
        public delegate void MqttMsgUnsubscribedEventHandler(object sender, MqttMsgUnsubscribedEventArgs e);

        public event ConnectionClosedEventHandler ConnectionClosed;
        public event MqttMsgPublishedEventHandler MqttMsgPublished;
        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;
        public event MqttMsgSubscribedEventHandler MqttMsgSubscribed;
        public event MqttMsgUnsubscribedEventHandler MqttMsgUnsubscribed;

        private const byte CONNECT = 0x10, CONNACK = 0x20, PUBLISH = 0x30, PUBACK = 0x40, SUBSCRIBE = 0x82, SUBACK = 0x90,
            UNSUBSCRIBE = 0xA2, UNSUBACK = 0xB0, PINGREQ = 0xC0, DISCONNECT = 0xE0;

        private readonly string host;
        private readonly int port;
        private TcpClient tcp;
        private Stream stream;
        private readonly object sendLock = new object();
        private Timer pingTimer;
        private int messageId;
        private volatile bool connected;

        public string ClientId { get; private set; }
        public bool IsConnected { get { return connected; } }

        /// <summary>
        /// The secure flag, both certificates and the SSL protocol are ignored here, so the
        /// connection is always plain TCP; the library opens a TLS connection when secure is true.
        /// </summary>
        public MqttClient(string brokerHostName, int brokerPort, bool secure, X509Certificate caCert, X509Certificate clientCert, MqttSslProtocols sslProtocol)
        {
            host = brokerHostName;
            port = brokerPort;
        }

        /// <summary>Sends CONNECT and returns the CONNACK return code (0 = accepted).</summary>
        public byte Connect(string clientId, string username, string password, bool cleanSession, ushort keepAlivePeriod)
        {
            ClientId = clientId;
            tcp = new TcpClient();
            tcp.Connect(host, port);
            stream = tcp.GetStream();
            var body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            byte flags = (byte)(cleanSession ? 0x02 : 0);
            if (username != null) flags |= 0x80;
            if (password != null) flags |= 0x40;
            body.WriteByte(flags);
            body.WriteByte((byte)(keepAlivePeriod >> 8));
            body.WriteByte((byte)keepAlivePeriod);
            WriteString(body, clientId);
            if (username != null) WriteString(body, username);
            if (password != null) WriteString(body, password);
            Send(CONNECT, body.ToArray());
            tcp.ReceiveTimeout = 10000;
            byte type;
            byte[] ack = ReadPacket(out type);
            tcp.ReceiveTimeout = 0;
            if ((type & 0xF0) != CONNACK || ack.Length < 2) throw new IOException("no CONNACK");
            if (ack[1] != 0)
            {
                tcp.Close();
                return ack[1];
            }
            connected = true;
            new Thread(ReceiveLoop) { IsBackground = true, Name = "MQTT " + clientId }.Start();
            if (keepAlivePeriod > 0)
                pingTimer = new Timer(delegate { try { Send(PINGREQ, new byte[0]); } catch (Exception) { Close(); } },
                    null, keepAlivePeriod * 500, keepAlivePeriod * 500);
            return 0;
        }

        public void Disconnect()
        {
            try { Send(DISCONNECT, new byte[0]); } catch (Exception) { }
            Close();
        }

        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            ushort id = NextId();
            var body = new MemoryStream();
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            for (int i = 0; i < topics.Length; i++)
            {
                WriteString(body, topics[i]);
                body.WriteByte(qosLevels[i]);
            }
            Send(SUBSCRIBE, body.ToArray());
            return id;
        }

        public ushort Unsubscribe(string[] topics)
        {
            ushort id = NextId();
            var body = new MemoryStream();
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            foreach (string topic in topics) WriteString(body, topic);
            Send(UNSUBSCRIBE, body.ToArray());
            return id;
        }

        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            ushort id = qosLevel > 0 ? NextId() : (ushort)0;
            var body = new MemoryStream();
            WriteString(body, topic);
            if (qosLevel > 0)
            {
                body.WriteByte((byte)(id >> 8));
                body.WriteByte((byte)id);
            }
            body.Write(message, 0, message.Length);
            // A QoS 2 publish goes out as QoS 1 here, where the library runs the QoS 2 handshake.
            Send((byte)(PUBLISH | (Math.Min(qosLevel, (byte)1) << 1) | (retain ? 1 : 0)), body.ToArray());
            if (qosLevel == 0) MqttMsgPublished?.Invoke(this, new MqttMsgPublishedEventArgs(id));
            return id;
        }

        private void ReceiveLoop()
        {
            try
            {
                while (connected)
                {
                    byte type;
                    byte[] data = ReadPacket(out type);
                    ushort id = data.Length >= 2 ? (ushort)(data[0] << 8 | data[1]) : (ushort)0;
                    switch (type & 0xF0)
                    {
                        case PUBLISH:
                            int qos = (type >> 1) & 3;
                            int topicLength = data[0] << 8 | data[1];
                            string topic = Encoding.UTF8.GetString(data, 2, topicLength);
                            int offset = 2 + topicLength;
                            // An incoming QoS 2 message is answered with PUBACK in this stub,
                            // whereas MQTT and the library answer it with PUBREC.
                            if (qos > 0)
                            {
                                ushort pid = (ushort)(data[offset] << 8 | data[offset + 1]);
                                offset += 2;
                                Send(PUBACK, new byte[] { (byte)(pid >> 8), (byte)pid });
                            }
                            byte[] message = new byte[data.Length - offset];
                            Array.Copy(data, offset, message, 0, message.Length);
                            Raise(() => MqttMsgPublishReceived?.Invoke(this, new MqttMsgPublishEventArgs(topic, message)));
                            break;
                        case PUBACK:
                            Raise(() => MqttMsgPublished?.Invoke(this, new MqttMsgPublishedEventArgs(id)));
                            break;
                        case SUBACK:
                            Raise(() => MqttMsgSubscribed?.Invoke(this, new MqttMsgSubscribedEventArgs(id)));
                            break;
                        case UNSUBACK:
                            Raise(() => MqttMsgUnsubscribed?.Invoke(this, new MqttMsgUnsubscribedEventArgs(id)));
                            break;
                    }
                }
            }
            catch (Exception)
            {
                if (connected)
                {
                    Close();
                    ConnectionClosed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private static void Raise(Action handler)
        {
            try { handler(); } catch (Exception) { }
        }

        private void Close()
        {
            connected = false;
            pingTimer?.Dispose();
            try { tcp?.Close(); } catch (Exception) { }
        }

        private ushort NextId()
        {
            int id = Interlocked.Increment(ref messageId) % 65535;
            return (ushort)(id == 0 ? 1 : id);
        }

        private void Send(byte type, byte[] body)
        {
            var packet = new List<byte> { type };
            int length = body.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                packet.Add(length > 0 ? (byte)(digit | 0x80) : digit);
            } while (length > 0);
            packet.AddRange(body);
            lock (sendLock)
            {
                stream.Write(packet.ToArray(), 0, packet.Count);
            }
        }

        private byte[] ReadPacket(out byte type)
        {
            type = ReadBytes(1)[0];
            int length = 0, multiplier = 1;
            byte digit;
            do
            {
                digit = ReadBytes(1)[0];
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);
            return ReadBytes(length);
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new IOException("connection closed");
                read += n;
            }
            return buffer;
        }

        private static void WriteString(Stream s, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            s.WriteByte((byte)(bytes.Length >> 8));
            s.WriteByte((byte)bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    /// <summary>
    /// The library's event arguments also carry the DupFlag, QosLevel and Retain of the message;
    /// this stub gives only topic and payload.
    /// </summary>
    public class MqttMsgPublishEventArgs : EventArgs
    {
        public MqttMsgPublishEventArgs(string topic, byte[] message) { Topic = topic; Message = message; }
        public string Topic { get; private set; }
        public byte[] Message { get; private set; }
    }

    /// <summary>
    /// The library's class also has IsPublished; here there is only the message id.
    /// </summary>
    public class MqttMsgPublishedEventArgs : EventArgs
    {
        public MqttMsgPublishedEventArgs(ushort messageId) { MessageId = messageId; }
        public ushort MessageId { get; private set; }
    }

    /// <summary>
    /// The library's class also reports the granted QoS levels; here there is only the message id.
    /// </summary>
    public class MqttMsgSubscribedEventArgs : EventArgs
    {
        public MqttMsgSubscribedEventArgs(ushort messageId) { MessageId = messageId; }
        public ushort MessageId { get; private set; }
    }

    public class MqttMsgUnsubscribedEventArgs : EventArgs
    {
        public MqttMsgUnsubscribedEventArgs(ushort messageId) { MessageId = messageId; }
        public ushort MessageId { get; private set; }
    }
}
