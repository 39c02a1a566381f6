/*
 * PureMVC proxy registered under the name Fishing3D; it adds nothing beyond the base proxy and
 * holds whatever data object is passed in.
 */
using BraveRix.Fishing3D.View;
using PureMVC.Interfaces;

namespace BraveRix.Fishing3D.Model
{
    public class Fishing3DProxy : PureMVC.Patterns.Proxy.Proxy
    {
        #region PureMVC Proxy Standard Methods

        new public const string NAME = "Fishing3D";
        public Fishing3DProxy(string proxyName = NAME, object data = null) : base(proxyName, data)
        {
        }
        #endregion

    }
}
