/*
 * Extends NetServices so Lua scripts can send raw byte bodies and watch incoming packets both
 * before and after the C# dispatch. ReceivePacket overrides the base hook that the NetClient
 * receive callback reaches.
 */
using System;
using LuaInterface;

namespace BraveRix
{
    /// <summary>
    /// 供Lua使用的NetServices: 收到的每个包先交给OnLuaReceivePacket,
    /// C#侧(observer与OnReceivePacket)派发之后再交给OnLuaDispatchPacket
    /// </summary>
    public class LuaNetServices : NetServices
    {
        public Action<LuaNetCmdPack> OnLuaReceivePacket;
        public Action<LuaNetCmdPack> OnLuaDispatchPacket;

        public LuaNetServices()
        {
        }

        public LuaNetServices(string key) : base(key)
        {
        }

        public LuaNetServices(string key, INetServicesObserver observer) : base(key, observer)
        {
        }

        public LuaNetServices(string key, INetServicesObserver observer, ushort heartbeatReqID, ushort heartbeatRspID) : base(key, observer, heartbeatReqID, heartbeatRspID)
        {
        }

        /// <summary>
        /// Counts frames queued since the last Update wrote them out; Close empties this queue.
        /// </summary>
        public int GetSendDataQueueCount()
        {
            return netClient.SendQueueCount;
        }

        public void SendLuaPacket(ushort msgID, LuaByteBuffer data)
        {
            netClient.Send(msgID, data.buffer);
        }

        protected override bool ReceivePacket(ushort msgID, uint tick, byte[] data)
        {
            // The Lua pack wraps the undecoded body bytes, so Lua never sees what the observer
            // decodes.
            LuaNetCmdPack cmdPack = new LuaNetCmdPack();
            cmdPack.msgID = msgID;
            cmdPack.msgPack = new LuaByteBuffer(data);
            cmdPack.tick = tick;
            // Runs before the base filter, so heartbeat responses reach this callback too.
            if (OnLuaReceivePacket != null)
                OnLuaReceivePacket(cmdPack);

            bool dispatched = base.ReceivePacket(msgID, tick, data);
            // Skipped when the base dropped the packet as a heartbeat response.
            if (dispatched && OnLuaDispatchPacket != null)
                OnLuaDispatchPacket(cmdPack);
            return dispatched;
        }
    }
}
