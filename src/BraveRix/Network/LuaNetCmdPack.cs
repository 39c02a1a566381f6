/*
 * Raw received packet for Lua: id, frame tick, body bytes.
 */
using LuaInterface;

namespace BraveRix
{
    public class LuaNetCmdPack
    {
        public ushort msgID;
        public LuaByteBuffer msgPack;
        public uint tick;
    }
}
