/*
 * Keeps one TCP connection whose connect and read loop run on a background task, while callbacks
 * and socket writes happen in Update on the thread that calls it. The task never touches shared
 * fields directly: it posts closures to a concurrent queue, and Update runs them in order before
 * writing out queued frames. Each closure is tagged with its TcpClient, so events from a
 * connection replaced by Connect or ended by Close are dropped.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace BraveRix
{
    // 帧格式(大端): [u32 len = 6 + body长度][u16 msgID][u32 tick][body]
    /// <summary>
    /// TCP连接: 连接与接收在后台线程, 其结果和发送队列在主线程的Update中处理
    /// </summary>
    public class NetClient
    {
        public Action<int> onConnect;
        public Action<int> onDisconnect;
        public Action<ushort, uint, byte[]> onReceive;

        private TcpClient m_Client;
        private bool m_Connected;
        private Queue<byte[]> m_SendQueue = new Queue<byte[]>();
        private ConcurrentQueue<Action> m_Events = new ConcurrentQueue<Action>();

        public bool Connected { get { return m_Connected; } }

        public int SendQueueCount { get { return m_SendQueue.Count; } }

        public void Connect(string host, int port)
        {
            // Dropping the old client first means its pending events no longer match m_Client.
            Close();
            TcpClient client = new TcpClient();
            m_Client = client;
            Task.Run(() => Run(client, host, port));
        }

        public void Close()
        {
            if (m_Client == null)
                return;
            m_Client.Close();
            // Nulling m_Client drops any event the old connection's task posts afterwards, so a
            // Close called by the owner produces no onDisconnect.
            m_Client = null;
            m_Connected = false;
            m_SendQueue.Clear();
        }

        public void Send(ushort msgID, byte[] body)
        {
            // A 3-byte body gives a 13-byte frame whose length field holds 9, because the length
            // excludes its own 4 bytes.
            byte[] frame = new byte[10 + body.Length];
            BinaryPrimitives.WriteUInt32BigEndian(frame, (uint)(6 + body.Length));
            BinaryPrimitives.WriteUInt16BigEndian(frame.AsSpan(4), msgID);
            BinaryPrimitives.WriteUInt32BigEndian(frame.AsSpan(6), (uint)Environment.TickCount);
            body.CopyTo(frame, 10);
            m_SendQueue.Enqueue(frame);
        }

        /// <summary>
        /// 主线程调用: 交出连接结果、收到的包和断开, 再写出发送队列
        /// </summary>
        public void Update()
        {
            Action action;
            // Draining events first lets a connect event set m_Connected, so frames queued before
            // the connection finished go out in the same call.
            while (m_Events.TryDequeue(out action))
                action();

            try
            {
                while (m_Connected && m_SendQueue.Count > 0)
                {
                    m_Client.GetStream().Write(m_SendQueue.Peek());
                    m_SendQueue.Dequeue();
                }
            }
            catch (Exception e)
            {
                // Close clears m_Client before the listener runs, so the disconnect the read loop
                // later posts for this client is dropped.
                Close();
                onDisconnect(ErrorCode(e));
            }
        }

        private async Task Run(TcpClient client, string host, int port)
        {
            try
            {
                await client.ConnectAsync(host, port);
            }
            catch (Exception e)
            {
                Post(client, () => { Close(); onConnect(ErrorCode(e)); });
                return;
            }
            Post(client, () => { m_Connected = true; onConnect(0); });

            int code = 0;
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] head = new byte[4];
                while (true)
                {
                    // ReadExactlyAsync throws EndOfStreamException when the stream ends before the
                    // buffer is full, which ErrorCode maps to 0.
                    await stream.ReadExactlyAsync(head);
                    // The frame buffer holds msgID, tick and body; a length under 6 makes the
                    // header reads below throw and ends the loop with -1.
                    byte[] frame = new byte[BinaryPrimitives.ReadUInt32BigEndian(head)];
                    await stream.ReadExactlyAsync(frame);
                    ushort msgID = BinaryPrimitives.ReadUInt16BigEndian(frame);
                    uint tick = BinaryPrimitives.ReadUInt32BigEndian(frame.AsSpan(2));
                    byte[] body = frame.AsSpan(6).ToArray();
                    Post(client, () => onReceive(msgID, tick, body));
                }
            }
            catch (Exception e)
            {
                code = ErrorCode(e);
            }
            Post(client, () => { Close(); onDisconnect(code); });
        }

        // 只交出当前连接的事件, 已关闭连接的事件丢弃
        private void Post(TcpClient client, Action action)
        {
            // The client comparison runs later inside Update on the main thread, not when the task
            // enqueues.
            m_Events.Enqueue(() => { if (client == m_Client) action(); });
        }

        // 对方正常关闭为0, socket错误为SocketError值, 其他为-1
        private static int ErrorCode(Exception e)
        {
            // NetworkStream reports socket failures as an IOException wrapping the
            // SocketException, hence the inner check.
            SocketException se = (e as SocketException) ?? (e.InnerException as SocketException);
            if (se != null)
                return (int)se.SocketErrorCode;
            return e is EndOfStreamException ? 0 : -1;
        }
    }
}
