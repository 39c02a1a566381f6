/*
 * Owns one NetClient and adapts it: ConnectServer wires the client callbacks to this object's
 * events and to ReceivePacket, then starts the connection. Update must run every frame because it
 * drives NetClient.Update, which delivers the connect, receive and disconnect callbacks, and
 * because it schedules heartbeats.
 */
using System;
using LuaInterface;

namespace BraveRix
{
    /// <summary>
    /// 一个key一条连接; 收到的包由observer解码处理后交给OnReceivePacket.
    /// heartbeatReqID不为0时, 连接中每5秒发送一个空的心跳包, heartbeatRspID的包不再派发
    /// </summary>
    public class NetServices
    {
        public Action<NetCmdPack> OnReceivePacket;
        public NetClient netClient = new NetClient();
        public event Action<int> OnConnect;
        public event Action<int> OnDisconnect;

        protected string m_Key;
        protected INetServicesObserver m_Observer;
        private ushort m_HeartbeatReqID;
        private ushort m_HeartbeatRspID;
        private int m_HeartbeatTime;

        /// <summary>
        /// A parameterless instance has a null key, no observer and heartbeats off.
        /// </summary>
        public NetServices() : this(null)
        {
        }

        public NetServices(string key) : this(key, null)
        {
        }

        public NetServices(string key, INetServicesObserver observer) : this(key, observer, 0, 0)
        {
        }

        public NetServices(string key, INetServicesObserver observer, ushort heartbeatReqID, ushort heartbeatRspID)
        {
            m_Key = key;
            m_Observer = observer;
            m_HeartbeatReqID = heartbeatReqID;
            m_HeartbeatRspID = heartbeatRspID;
        }

        public void ConnectServer(string host, int port)
        {
            // Callbacks are reassigned on every call, replacing those set by an earlier call.
            netClient.onConnect = (code) =>
            {
                // Restarting the heartbeat clock here delays the first heartbeat a full 5000 ms
                // after connecting; it also runs when code is nonzero.
                m_HeartbeatTime = Environment.TickCount;
                if (OnConnect != null) OnConnect(code);
            };
            netClient.onDisconnect = (code) => { if (OnDisconnect != null) OnDisconnect(code); };
            netClient.onReceive = (msgID, tick, data) => { ReceivePacket(msgID, tick, data); };
            netClient.Connect(host, port);
        }

        public void DisconnectServer()
        {
            netClient.Close();
        }

        public void ThrowException(int code)
        {
            throw new Exception(string.Format("[NetServices] {0} exception {1}", m_Key, code));
        }

        public void SendEmptyPacket(ushort msgID)
        {
            netClient.Send(msgID, new byte[0]);
        }

        /// <summary>
        /// 每帧由NetworkManager调用
        /// </summary>
        [NoToLua]
        public void Update()
        {
            netClient.Update();
            // The int difference stays correct across TickCount wraparound. Example: connected at
            // 10000, an Update at 14999 sends nothing, one at 15003 sends and moves the clock to
            // 15003.
            if (m_HeartbeatReqID != 0 && netClient.Connected && Environment.TickCount - m_HeartbeatTime >= 5000)
            {
                m_HeartbeatTime = Environment.TickCount;
                SendEmptyPacket(m_HeartbeatReqID);
            }
        }

        /// <summary>
        /// 返回包是否已派发(心跳回复不派发)
        /// </summary>
        protected virtual bool ReceivePacket(ushort msgID, uint tick, byte[] data)
        {
            // A response ID of 0 disables filtering, so message 0 is always dispatched.
            if (m_HeartbeatRspID != 0 && msgID == m_HeartbeatRspID)
                return false;

            NetCmdPack cmdPack = new NetCmdPack();
            cmdPack.msgID = msgID;
            cmdPack.tick = tick;
            // Raw bytes stay in msgPack only when no observer is set.
            cmdPack.msgPack = data;
            if (m_Observer != null)
            {
                // The observer handles the pack before OnReceivePacket, which then sees the
                // decoded object.
                cmdPack.msgPack = m_Observer.DecodePacket(msgID, data);
                m_Observer.OnReceivePacket(cmdPack);
            }
            if (OnReceivePacket != null)
                OnReceivePacket(cmdPack);
            return true;
        }
    }
}
