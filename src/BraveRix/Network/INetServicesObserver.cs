namespace BraveRix
{
    /// <summary>
    /// 游戏的网络服务: 把收到的body按msgID解码, 再处理解码后的包
    /// </summary>
    public interface INetServicesObserver
    {
        object DecodePacket(ushort msgID, byte[] data);

        void OnReceivePacket(NetCmdPack cmdPack);
    }
}
