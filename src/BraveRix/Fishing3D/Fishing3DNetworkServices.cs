/*
 * Implements INetServicesObserver for the fishing connection. DecodePacket finds the protobuf-net
 * type for a message id in a static table and deserializes the body into it. OnReceivePacket
 * passes protobuf messages to NetworkDataModel by id, then broadcasts the whole packet as a
 * PureMVC notification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using PureMVC.Patterns;
using FishNetMsgProtocol;
using BraveRix.Fishing3D.Model;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 捕鱼的网络服务: 按msgID解码服务器消息, 存入NetworkDataModel, 以"Fishing3D.ServerMessage"发出
    /// </summary>
    public class Fishing3DNetworkServices : INetServicesObserver
    {
        /// <summary>
        /// One entry per message id this client decodes; an id missing here is never deserialized.
        /// </summary>
        static Dictionary<ushort, Type> msgTypeDict = new Dictionary<ushort, Type>()
        {
            { (ushort)NetMsgType.SRspLogin, typeof(SRspLogin) },
            { (ushort)NetMsgType.ID_GAME_MSG_RoomSetting, typeof(SRspRoomSetting) },
            { (ushort)NetMsgType.SRspSelectDesk, typeof(SRspSelectDesk) },
            { (ushort)NetMsgType.SRspBroadInOrOutDesk, typeof(SRspBroadInOrOutDesk) },
            { (ushort)NetMsgType.ID_GAME_MSG_LaunchFish_Rst, typeof(SRspServerFish) },
            { (ushort)NetMsgType.ID_GAME_MSG_SyncFishes_Rst, typeof(SRspSyncFishs) },
            { (ushort)NetMsgType.SRspBulletCollision, typeof(SRspBulletCollision) },
            { (ushort)NetMsgType.CustomOperation, typeof(CustomOperationMsgProtocol.CustomOperation) },
            { (ushort)NetMsgType.SRspGameStep, typeof(SRspGameStep) },
            { (ushort)NetMsgType.SRspPayInMatch, typeof(SRspPayInMatch) },
            { (ushort)NetMsgType.SRspMatchInfo, typeof(SRspMatchInfo) },
        };

        /// <summary>
        /// 未知的msgID原样返回body
        /// </summary>
        public object DecodePacket(ushort msgID, byte[] data)
        {
            Type type;
            if (!msgTypeDict.TryGetValue(msgID, out type))
            {
                return data;
            }
            // protobuf-net's non-generic API builds an instance of the mapped type from the body
            // bytes.
            return Serializer.NonGeneric.Deserialize(type, new MemoryStream(data));
        }

        public void OnReceivePacket(NetCmdPack cmdPack)
        {
            // A raw byte array is not IExtensible, so an undecoded body is broadcast without being
            // passed to NetworkDataModel.
            if (cmdPack.msgPack is IExtensible)
            {
                // Done before the notification is sent.
                NetworkDataModel.Set(cmdPack.msgID, (IExtensible)cmdPack.msgPack);
            }
            // The notification carries the whole packet, id included.
            Facade.Instance.SendNotification("Fishing3D.ServerMessage", cmdPack);
        }
    }
}
