/*
 * Static helpers that build protobuf-net messages and send them through the Fishing3D NetServices
 * instance. Send serializes a message to bytes and sends them with its message type as a ushort
 * id. Turret fire and skill state both go out as a CustomOperation with a seat index and an
 * operation type. HadInGame sends only an id, with no body.
 */
using System.IO;
using UnityEngine;
using ProtoBuf;
using FishNetMsgProtocol;
using CustomOperationMsgProtocol;
using LuaFramework;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 发往捕鱼服务器的消息, 经Lua创建的"Fishing3D"网络服务发送
    /// </summary>
    public static class NetworkDataSender
    {
        private static NetServices Services
        {
            // Looked up on every call; no reference is kept between calls.
            get { return LuaHelper.GetNetworkManager().GetNetServicesInstance("Fishing3D"); }
        }

        private static void Send(NetMsgType msgType, IExtensible msg)
        {
            MemoryStream stream = new MemoryStream();
            Serializer.NonGeneric.Serialize(stream, msg);
            // The message is fully serialized before sending.
            Services.netClient.Send((ushort)msgType, stream.ToArray());
        }

        public static void HadInGame()
        {
            // Only the message id goes out; there is no body.
            Services.SendEmptyPacket((ushort)NetMsgType.CReqHadInGame);
        }

        public static void BulletCollision(int bulletType, int bulletID, int fishID, int betStep)
        {
            CReqBulletCollision msg = new CReqBulletCollision();
            msg.bullettype = bulletType;
            msg.bulletid = bulletID;
            msg.fishid = fishID;
            msg.betstep = betStep;
            Send(NetMsgType.CReqBulletCollision, msg);
        }

        /// <summary>
        /// 开炮同步给同桌玩家: aimPoint为视口坐标, 没有锁定鱼时fishID为-1
        /// </summary>
        public static void TurretFire(int seatIndex, Vector3 aimPoint, int betStep, int fishID, int skillState)
        {
            CustomOperation opt = new CustomOperation();
            opt.seatIndex = seatIndex;
            // optType pairs with the sub-message filled below; SyncSkillState fills syncSkillState
            // instead.
            opt.optType = CustomOperationType.TurretFire;
            // The sub-message must exist before its fields are set, or the assignments below would
            // throw.
            opt.turretFire = new COptPTurretFire();
            // Only x and y of the aim point are sent; z is dropped.
            opt.turretFire.x = aimPoint.x;
            opt.turretFire.y = aimPoint.y;
            opt.turretFire.betStep = betStep;
            opt.turretFire.fishId = fishID;
            opt.turretFire.skillState = skillState;
            Send(NetMsgType.CustomOperation, opt);
        }

        public static void SyncSkillState(int seatIndex, int skillState)
        {
            CustomOperation opt = new CustomOperation();
            opt.seatIndex = seatIndex;
            opt.optType = CustomOperationType.SyncSkillState;
            // Created before its field is set, as in TurretFire.
            opt.syncSkillState = new COptSyncSkillState();
            opt.syncSkillState.skillState = skillState;
            Send(NetMsgType.CustomOperation, opt);
        }
    }
}
