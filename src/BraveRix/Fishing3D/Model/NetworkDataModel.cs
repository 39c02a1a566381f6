/*
 * A static cache that keeps the latest protobuf message per message id and is shared by every
 * caller in the process. Set overwrites an entry, Get casts it back to the requested type, and
 * Clear empties the whole cache.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using PureMVC.Patterns.Proxy;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D.Model
{
    public class NetworkDataModel
    {
        static Dictionary<ushort, IExtensible> netDataModelDict = new Dictionary<ushort, IExtensible>();
        public static T Get<T>(ushort msgID) where T : ProtoBuf.IExtensible
        {
            // A missing id returns default(T), which is null for reference types. If the stored
            // message is of a different type, the cast throws InvalidCastException.
            if (netDataModelDict.ContainsKey(msgID))
            {
                return  (T)netDataModelDict[msgID];
            }
            return default(T);
        }

        public static T Get<T>(NetMsgType msgType) where T : ProtoBuf.IExtensible
        {
            return Get<T>((ushort)msgType);
        }

        /// <summary>
        /// Only the last message per id is kept, and passing null stores null under that id.
        /// </summary>
        public static void Set(ushort msgID, ProtoBuf.IExtensible data)
        {
            if (netDataModelDict.ContainsKey(msgID))
            {
                netDataModelDict[msgID] = data;
            }
            else
            {
                netDataModelDict.Add(msgID, data);
            }
        }
        public static void Set(NetMsgType msgType, ProtoBuf.IExtensible data)
        {
            Set((ushort)msgType, data);
        }
        public static void Clear()
        {
            netDataModelDict.Clear();
        }
    }
}
