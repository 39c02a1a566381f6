using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BraveRix;
using LuaInterface;
using Xunit;

public class NetTests
{
    class TextObserver : INetServicesObserver
    {
        public List<NetCmdPack> packs = new List<NetCmdPack>();
        public object DecodePacket(ushort msgID, byte[] data) { return Encoding.UTF8.GetString(data); }
        public void OnReceivePacket(NetCmdPack cmdPack) { packs.Add(cmdPack); }
    }

    static void Pump(NetServices svc, Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            svc.Update();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    static byte[] ReadFrame(NetworkStream s, out ushort msgID, out uint tick)
    {
        byte[] head = new byte[4];
        s.ReadExactly(head);
        byte[] frame = new byte[BinaryPrimitives.ReadUInt32BigEndian(head)];
        s.ReadExactly(frame);
        msgID = BinaryPrimitives.ReadUInt16BigEndian(frame);
        tick = BinaryPrimitives.ReadUInt32BigEndian(frame.AsSpan(2));
        return frame.AsSpan(6).ToArray();
    }

    [Fact]
    public void LuaNetServicesSendsReceivesAndReportsDisconnect()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TextObserver observer = new TextObserver();
        LuaNetServices svc = new LuaNetServices("Test", observer);
        List<int> connects = new List<int>(), disconnects = new List<int>();
        List<NetCmdPack> received = new List<NetCmdPack>();
        List<LuaNetCmdPack> luaReceived = new List<LuaNetCmdPack>(), luaDispatched = new List<LuaNetCmdPack>();
        svc.OnConnect += connects.Add;
        svc.OnDisconnect += disconnects.Add;
        svc.OnReceivePacket = received.Add;
        svc.OnLuaReceivePacket = luaReceived.Add;
        svc.OnLuaDispatchPacket = luaDispatched.Add;

        svc.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using TcpClient peer = listener.AcceptTcpClient();
        NetworkStream stream = peer.GetStream();
        Pump(svc, () => connects.Count == 1);
        Assert.Equal(0, connects[0]);

        svc.SendLuaPacket(7, new LuaByteBuffer(Encoding.UTF8.GetBytes("login")));
        svc.SendEmptyPacket(9);
        Assert.Equal(2, svc.GetSendDataQueueCount());
        svc.Update();
        Assert.Equal(0, svc.GetSendDataQueueCount());
        ushort msgID;
        uint tick;
        Assert.Equal("login", Encoding.UTF8.GetString(ReadFrame(stream, out msgID, out tick)));
        Assert.Equal(7, msgID);
        Assert.Empty(ReadFrame(stream, out msgID, out tick));
        Assert.Equal(9, msgID);

        byte[] frame = { 0, 0, 0, 10, 0, 42, 0, 0, 4, 210, (byte)'d', (byte)'e', (byte)'s', (byte)'k' };
        stream.Write(frame);
        peer.Client.Shutdown(SocketShutdown.Send);
        Pump(svc, () => disconnects.Count == 1);
        Assert.Equal(0, disconnects[0]);
        Assert.Same(observer.packs[0], received[0]);
        Assert.Equal(42, received[0].msgID);
        Assert.Equal(1234u, received[0].tick);
        Assert.Equal("desk", received[0].msgPack);
        Assert.Equal("desk", Encoding.UTF8.GetString(luaReceived[0].msgPack.buffer));
        Assert.Same(luaReceived[0], luaDispatched[0]);
        listener.Stop();
    }

    [Fact]
    public void ConnectRefusedReportsSocketError()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        NetServices svc = new NetServices("Test");
        List<int> connects = new List<int>();
        svc.OnConnect += connects.Add;
        svc.ConnectServer("127.0.0.1", port);
        Pump(svc, () => connects.Count == 1);
        Assert.Equal((int)SocketError.ConnectionRefused, connects[0]);
    }
}
