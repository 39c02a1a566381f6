/*
 * PureMVC proxy named RoomProxy whose data is a RoomModel; GetModel returns it, or null when the
 * data is missing or of another type.
 */
using BraveRix.Fishing3D.View;
using PureMVC.Interfaces;

using UnityEngine;

namespace BraveRix.Fishing3D.Model
{
    public class RoomProxy : PureMVC.Patterns.Proxy.Proxy
    {
        #region PureMVC Proxy Standard Methods

        new public const string NAME = "RoomProxy";
        public RoomProxy(string proxyName = NAME, object data = null) : base(proxyName, data)
        {
        }

        public RoomModel GetModel()
        {
            return Data as RoomModel;
        }
        #endregion
    }
}
