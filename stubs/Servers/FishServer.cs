// Stand-in for the fishing game server: TCP frames [u32 len = 6 + body][u16 msgID][u32 tick][protobuf body] (big endian),
// login, room setting, desks of seats 0-3, match pay and info, relay of turret operations, fish launch and sync, hits, fish tide.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CustomOperationMsgProtocol;
using FishNetMsgProtocol;
using ProtoBuf;

namespace BraveRix.Servers
{
    public class FishServer
    {
        public class Client
        {
            public TcpClient Tcp;
            public string UserCode;
            public int DeskId = -1;
            public bool InGame;
            public SeatPlayer Player;
        }

        public class ServerFish
        {
            public int Id, GroupId, Index, PathId, Rate;
            public DateTime Born;
        }

        public int RoomType = 2;
        public string ShopHeadUrl = "", UserNick = "player";
        public long StartCoins = 10000;
        public int MatchBullets = 100;
        /// <summary>
        /// Fish groups: groupid -> (fish type, fish count); a fish of a type dies with chance 1/rate.
        /// </summary>
        public List<int[]> Groups = new List<int[]> { new[] { 1, 3 }, new[] { 2, 1 }, new[] { 3, 1 } };
        public Dictionary<int, int> Rates = new Dictionary<int, int> { { 1, 2 }, { 2, 5 }, { 3, 20 } };
        public int PathCount = 3;
        public float LaunchSeconds = 3f, ClearSceneSeconds = 90f, FishLifeSeconds = 30f;
        public Random Rng = new Random();
        public int Port { get; private set; }

        readonly List<Client> m_Clients = new List<Client>();
        readonly List<ServerFish> m_Fish = new List<ServerFish>();
        readonly object m_Lock = new object();
        TcpListener m_Listener;
        Timer m_Timer;
        int m_NextFishId = 1, m_NextUser = 1;
        DateTime m_NextLaunch, m_NextClear;

        public void Start(int port = 0)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            m_NextLaunch = DateTime.Now.AddSeconds(LaunchSeconds);
            m_NextClear = DateTime.Now.AddSeconds(ClearSceneSeconds);
            m_Timer = new Timer(_ => Tick(), null, 200, 200);
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Timer.Dispose();
            m_Listener.Stop();
            lock (m_Lock) foreach (Client c in m_Clients) c.Tcp.Close();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var c = new Client { Tcp = m_Listener.AcceptTcpClient() };
                    lock (m_Lock) m_Clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(Client c)
        {
            try
            {
                Stream s = c.Tcp.GetStream();
                byte[] head = new byte[4];
                while (true)
                {
                    s.ReadExactly(head);
                    byte[] frame = new byte[BinaryPrimitives.ReadUInt32BigEndian(head)];
                    s.ReadExactly(frame);
                    var body = new MemoryStream(frame, 6, frame.Length - 6);
                    lock (m_Lock) Handle(c, (NetMsgType)BinaryPrimitives.ReadUInt16BigEndian(frame), body);
                }
            }
            catch (Exception) { }
            lock (m_Lock)
            {
                m_Clients.Remove(c);
                if (c.Player != null) Broadcast(c, NetMsgType.SRspBroadInOrOutDesk, new SRspBroadInOrOutDesk { inorout = 0, deskid = c.DeskId, seatplayer = c.Player });
            }
        }

        void Handle(Client c, NetMsgType id, Stream body)
        {
            switch (id)
            {
                case NetMsgType.CReqHeartbeat:
                    Send(c, NetMsgType.SRspHeartbeat, null);
                    break;
                case NetMsgType.CReqLogin:
                    var login = Serializer.Deserialize<CReqLogin>(body);
                    c.UserCode = login.usercode != "" ? login.usercode : "u" + m_NextUser++;
                    Send(c, NetMsgType.SRspLogin, new SRspLogin { state = 1, usercode = c.UserCode, playernick = UserNick + c.UserCode, score = StartCoins });
                    var setting = new SRspRoomSetting { roomname = "room", roomtype = RoomType, bulletspeed = 10, shoottimestep = 200 };
                    if (RoomType == (int)GameCitySceneType.GameCitySceneType_GroundFish)
                        setting.matchseting = new SMatchSetting { maxbulletnum = MatchBullets, shopheadurl = ShopHeadUrl, shopname = "shop" };
                    Send(c, NetMsgType.ID_GAME_MSG_RoomSetting, setting);
                    break;
                case NetMsgType.CReqSelectDesk:
                    SelectDesk(c, Serializer.Deserialize<CReqSelectDesk>(body));
                    break;
                case NetMsgType.CReqHadInGame:
                    c.InGame = true;
                    var sync = new SRspSyncFishs();
                    foreach (ServerFish f in m_Fish)
                        sync.fishs.Add(new SRspSyncServerFish { fishid = f.Id, groupid = f.GroupId, pathindex = f.PathId,
                            fishtime = (long)(DateTime.Now - f.Born).TotalMilliseconds, fishgroup = new SyncFishGroup { groupdataindex = f.GroupId, poslistindex = f.Index } });
                    Send(c, NetMsgType.ID_GAME_MSG_SyncFishes_Rst, sync);
                    break;
                case NetMsgType.CReqPayInMatch:
                    if (c.Player == null) break;
                    c.Player.playermatchinfo.bulletnum = MatchBullets;
                    c.Player.playermatchinfo.countwin = 0;
                    Send(c, NetMsgType.SRspPayInMatch, new SRspPayInMatch { state = 1, deskid = c.DeskId, seatindex = c.Player.seatindex, bulletnum = MatchBullets });
                    Send(c, NetMsgType.SRspMatchInfo, new SRspMatchInfo { inmatch = 1, remaintime_sec = 300, playernum = Seated(c.DeskId).Count });
                    break;
                case NetMsgType.CustomOperation:
                    Broadcast(c, NetMsgType.CustomOperation, Serializer.Deserialize<CustomOperation>(body));
                    break;
                case NetMsgType.CReqBulletCollision:
                    Hit(c, Serializer.Deserialize<CReqBulletCollision>(body));
                    break;
            }
        }

        void SelectDesk(Client c, CReqSelectDesk req)
        {
            List<Client> seated = Seated(req.deskid);
            int seat = req.seatindex;
            if (seat < 0 || seat > 3 || seated.Exists(o => o.Player.seatindex == seat))
                for (seat = 0; seat < 4 && seated.Exists(o => o.Player.seatindex == seat); seat++) { }
            if (seat == 4)
            {
                Send(c, NetMsgType.SRspSelectDesk, new SRspSelectDesk { state = 0, statemsg = "desk full" });
                return;
            }
            c.DeskId = req.deskid;
            c.Player = new SeatPlayer { seatindex = seat, nick = UserNick + c.UserCode, tatolcoin = StartCoins, playermatchinfo = new SRspSelfMatchInfo() };
            var rsp = new SRspSelectDesk { state = 1, deskid = c.DeskId, seatindex = seat };
            foreach (Client o in Seated(c.DeskId)) rsp.players.Add(o.Player);
            Send(c, NetMsgType.SRspSelectDesk, rsp);
            Broadcast(c, NetMsgType.SRspBroadInOrOutDesk, new SRspBroadInOrOutDesk { inorout = 1, deskid = c.DeskId, seatplayer = c.Player });
        }

        // A fish dies with chance 1/rate; the reply names the shooter's seat in seatindex, carries the request's bullet, and goes to the whole desk.
        void Hit(Client c, CReqBulletCollision req)
        {
            ServerFish fish = m_Fish.Find(f => f.Id == req.fishid);
            if (c.Player == null || fish == null) return;
            int bet = Math.Max(req.betstep, 1), win = 0;
            if (Rng.Next(fish.Rate) == 0)
            {
                win = bet * fish.Rate;
                m_Fish.Remove(fish);
            }
            SeatPlayer p = c.Player;
            var rsp = new SRspBulletCollision { seatindex = p.seatindex, bulletid = req.bulletid, bullettype = req.bullettype, fishid = req.fishid,
                betstep = bet, fishrate = fish.Rate, thisWinScore = win };
            if (RoomType == (int)GameCitySceneType.GameCitySceneType_GroundFish)
            {
                p.playermatchinfo.bulletnum = Math.Max(p.playermatchinfo.bulletnum - 1, 0);
                p.playermatchinfo.countwin += win;
                List<Client> desk = Seated(c.DeskId);
                p.playermatchinfo.rank = 1 + desk.FindAll(o => o.Player.playermatchinfo.countwin > p.playermatchinfo.countwin).Count;
                rsp.remainBulletNum = p.playermatchinfo.bulletnum;
                rsp.winCountThisMatch = p.playermatchinfo.countwin;
                rsp.rank = p.playermatchinfo.rank;
            }
            else
            {
                p.tatolcoin += win - bet;
                rsp.centerscore = p.tatolcoin;
            }
            Send(c, NetMsgType.SRspBulletCollision, rsp);
            Broadcast(c, NetMsgType.SRspBulletCollision, rsp);
        }

        /// <summary>
        /// Launches a fish group on a path to the clients in game.
        /// </summary>
        public void LaunchFish()
        {
            lock (m_Lock)
            {
                int group = Rng.Next(Groups.Count), path = Rng.Next(PathCount);
                var msg = new SRspServerFish { groupid = group, pathid = path, fishstartid = m_NextFishId };
                for (int i = 0; i < Groups[group][1]; i++)
                    m_Fish.Add(new ServerFish { Id = m_NextFishId++, GroupId = group, Index = i, PathId = path, Rate = Rates[Groups[group][0]], Born = DateTime.Now });
                if (m_NextFishId > 60000) m_NextFishId = 1;
                foreach (Client c in m_Clients) if (c.InGame) Send(c, NetMsgType.ID_GAME_MSG_LaunchFish_Rst, msg);
            }
        }

        /// <summary>
        /// Sends the fish tide step (waveside 1 or -1) and forgets the fish.
        /// </summary>
        public void ClearScene(int waveside)
        {
            lock (m_Lock)
            {
                m_Fish.Clear();
                foreach (Client c in m_Clients)
                    if (c.InGame) Send(c, NetMsgType.SRspGameStep, new SRspGameStep { gamestep1 = 1, waveside = waveside });
            }
        }

        void Tick()
        {
            lock (m_Lock) m_Fish.RemoveAll(f => (DateTime.Now - f.Born).TotalSeconds > FishLifeSeconds);
            if (DateTime.Now >= m_NextLaunch) { m_NextLaunch = DateTime.Now.AddSeconds(LaunchSeconds); LaunchFish(); }
            if (DateTime.Now >= m_NextClear) { m_NextClear = DateTime.Now.AddSeconds(ClearSceneSeconds); ClearScene(Rng.Next(2) == 0 ? 1 : -1); }
        }

        List<Client> Seated(int deskId)
        {
            return m_Clients.FindAll(o => o.Player != null && o.DeskId == deskId);
        }

        void Broadcast(Client from, NetMsgType id, object msg)
        {
            foreach (Client o in Seated(from.DeskId)) if (o != from) Send(o, id, msg);
        }

        void Send(Client c, NetMsgType id, object msg)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[10]);
            if (msg != null) Serializer.NonGeneric.Serialize(ms, msg);
            byte[] frame = ms.ToArray();
            BinaryPrimitives.WriteUInt32BigEndian(frame, (uint)(frame.Length - 4));
            BinaryPrimitives.WriteUInt16BigEndian(frame.AsSpan(4), (ushort)id);
            BinaryPrimitives.WriteUInt32BigEndian(frame.AsSpan(6), (uint)Environment.TickCount);
            try { c.Tcp.GetStream().Write(frame); } catch (Exception) { }
        }
    }
}
