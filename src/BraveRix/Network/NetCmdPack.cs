namespace BraveRix
{
    /// <summary>
    /// 收到的包: msgPack为observer按msgID解码的消息, 无observer时为body的byte[]
    /// </summary>
    public class NetCmdPack
    {
        public ushort msgID;
        public object msgPack;
        public uint tick;
    }
}
