/*
 * Wraps a Lua table as a PureMVC proxy, forwarding the Constructor, OnRegister and OnRemove
 * lifecycle calls to same-named functions on that table when they exist. The isSelf flag, fixed at
 * construction, decides for every forwarded call whether the table is passed as the first
 * argument, for functions written to expect self, or no argument is passed. The proxy name comes
 * from the table's Name field unless given explicitly, and the Lua data table becomes the proxy's
 * data object.
 */
using LuaInterface;

namespace LuaFramework
{
    class LuaProxy : PureMVC.Patterns.Proxy.Proxy
    {
        public LuaTable ProxyTable
        {
            get
            {
                return proxyTable;
            }
        }

        private bool isSelf;

        private LuaTable proxyTable;

        /// <summary>
        /// Name is read from the table and cast to string; a nil Name gives a null name, and a
        /// non-string value makes the cast throw.
        /// </summary>
        public LuaProxy(LuaTable proxyTable, bool isSelf = false) : this((string)proxyTable["Name"], proxyTable, null, isSelf)
        {

        }

        public LuaProxy(LuaTable proxyTable, LuaTable dataTable = null, bool isSelf = false) : this((string)proxyTable["Name"], proxyTable, dataTable, isSelf)
        {

        }

        public LuaProxy(string proxyName, LuaTable proxyTable, LuaTable dataTable = null, bool isSelf = false): base(proxyName, dataTable)
        {
            this.proxyTable = proxyTable;
            this.isSelf = isSelf;

            LuaFunction func = proxyTable.GetLuaFunction("Constructor");
            if (func != null)
            {
                if (isSelf)
                {
                    func.Call(proxyTable);
                }
                else
                {
                    func.Call();
                }
                // Each lookup returns a fresh function reference, which is disposed right after
                // the call, so none is held between lifecycle events.
                func.Dispose();
                func = null;
            }
        }

        public override void OnRegister()
        {
            LuaFunction func = proxyTable.GetLuaFunction("OnRegister");
            if (func != null)
            {
                if (isSelf)
                {
                    func.Call(proxyTable);
                }
                else
                {
                    func.Call();
                }
                func.Dispose();
                func = null;
            }
        }

        public override void OnRemove()
        {
            LuaFunction func = proxyTable.GetLuaFunction("OnRemove");
            if (func != null)
            {
                if (isSelf)
                {
                    func.Call(proxyTable);
                }
                else
                {
                    func.Call();
                }
                func.Dispose();
                func = null;
            }

            // After OnRemove the table reference is dropped, so ProxyTable returns null from then
            // on and this instance has no table left to forward calls to.
            if (proxyTable != null)
            {
                this.proxyTable = null;
            }
        }
    }
}
