/*
 * Adapts a PureMVC mediator to a Lua table: each lifecycle hook (construction,
 * ListNotificationInterests, HandleNotification, OnRegister, OnRemove) looks up the same-named
 * function on the table and calls it only if it exists. isSelf decides whether the table itself is
 * passed as the first argument, as Lua colon-style methods expect. The HandleNotification function
 * is fetched once at construction and kept until OnRemove disposes it; the other functions are
 * fetched, called and disposed on each use.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using LuaInterface;

namespace LuaFramework
{
    class LuaMediator : Mediator
    {
        private bool isSelf=false;
        private LuaTable mediatorTable;
        public LuaTable MediatorTable { get { return mediatorTable; } }

        private LuaFunction handleNotificationFunc;

        /// <summary>
        /// The mediator name comes from the table's "Name" field, cast to string.
        /// </summary>
        public LuaMediator(LuaTable mediatorTable,bool isSelf=false):this((string)mediatorTable["Name"], mediatorTable,null, isSelf) { }
        public LuaMediator(LuaTable mediatorTable, LuaTable viewTable=null, bool isSelf = false) : this((string)mediatorTable["Name"], mediatorTable, viewTable, isSelf) { }

        /// <summary>
        /// viewTable is handed to the base class as the view component.
        /// </summary>
        public LuaMediator(string mediatorName, LuaTable mediatorTable, LuaTable viewTable = null, bool isSelf = false) : base(mediatorName, viewTable)
        {
            this.mediatorTable = mediatorTable;
            this.isSelf = isSelf;

            // Cached so each notification skips a table lookup; if Lua defines no
            // HandleNotification this stays null and notifications are ignored.
            handleNotificationFunc = mediatorTable.GetLuaFunction("HandleNotification");
            LuaFunction luaFunc = mediatorTable.GetLuaFunction("Constructor");
            if (luaFunc != null)
            {
                // "Constructor" runs once, here, before the mediator is registered.
                if (isSelf) luaFunc.Call<LuaTable>(mediatorTable);
                else luaFunc.Call();
                luaFunc.Dispose();
                luaFunc = null;
            }
        }

        public override string[] ListNotificationInterests()
        {
            LuaFunction luaFunc = mediatorTable.GetLuaFunction("ListNotificationInterests");
            // Stays null when Lua defines no ListNotificationInterests or it returns nil.
            string[] states = null;
            if (luaFunc != null)
            {
                LuaTable mTable;
                if (isSelf) mTable = luaFunc.Invoke<LuaTable, LuaTable>(mediatorTable);
                else mTable = luaFunc.Invoke<LuaTable>();

                if (mTable != null)
                {
                    var items = mTable.ToArray();
                    states = new string[items.Length];
                    for (var i = 0; i < items.Length; i++)
                    {
                        // Entries that are not strings become null, e.g. a Lua list {"A", 5}
                        // yields ["A", null].
                        states[i] = items[i] as string;
                    }
                    mTable.Dispose();
                    mTable = null;
                }
                luaFunc.Dispose();
                luaFunc = null;
            }
            return states;
        }

        public override void HandleNotification(INotification notification)
        {
            if (handleNotificationFunc != null)
            {
                if (isSelf)
                    handleNotificationFunc.Call<LuaTable,string,object>(mediatorTable, notification.Name, notification.Body);
                else
                    handleNotificationFunc.Call<string, object>(notification.Name, notification.Body);
            }
        }

        public override void OnRegister()
        {
            LuaFunction luaFunc = mediatorTable.GetLuaFunction("OnRegister");
            if (luaFunc != null)
            {
                if (isSelf) luaFunc.Call<LuaTable>(mediatorTable);
                else luaFunc.Call();
                luaFunc.Dispose();
                luaFunc = null;
            }
        }

        public override void OnRemove()
        {
            LuaFunction luaFunc = mediatorTable.GetLuaFunction("OnRemove");
            if (luaFunc != null)
            {
                if (isSelf) luaFunc.Call<LuaTable>(mediatorTable);
                else luaFunc.Call();
                luaFunc.Dispose();
                luaFunc = null;
            }
            // Disposing the cached handler here means any later HandleNotification call does
            // nothing.
            if(handleNotificationFunc!=null)
            {
                handleNotificationFunc.Dispose();
                handleNotificationFunc = null;
            }
            if (mediatorTable != null)
            {
                mediatorTable = null;
            }
        }
    }
}
