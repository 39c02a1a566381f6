// Stand-in for ToLua's LuaInterface.LuaDLL: the members the generated wraps call, handed to KeraLua (Lua 5.4).
// Lua errors must not longjmp over managed frames, so checks throw LuaException, and luaL_throw/toluaL_exception
// only record the message and return a marker; the trampoline of LuaState.RegFunction raises it from Lua.
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public static class LuaDLL
    {
        internal const int ErrorMarker = -1;
        [ThreadStatic] internal static string pendingError;
        [ThreadStatic] internal static string currentFunction;

        internal static Lua Get(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            l.Encoding = Encoding.UTF8;
            return l;
        }

        public static int lua_gettop(IntPtr L) { return Get(L).GetTop(); }
        public static int lua_isuserdata(IntPtr L, int idx) { return Get(L).IsUserData(idx) ? 1 : 0; }
        public static bool lua_toboolean(IntPtr L, int idx) { return Get(L).ToBoolean(idx); }
        public static double lua_tonumber(IntPtr L, int idx) { return Get(L).ToNumber(idx); }
        public static void lua_pushboolean(IntPtr L, bool value) { Get(L).PushBoolean(value); }
        public static void lua_pushinteger(IntPtr L, long value) { Get(L).PushInteger(value); }

        /// <summary>Whole numbers go in as Lua 5.4 integers, so they print and concatenate as under LuaJIT ("7", not "7.0").</summary>
        public static void lua_pushnumber(IntPtr L, double value)
        {
            if (value == Math.Floor(value) && Math.Abs(value) < 9.2e18) Get(L).PushInteger((long)value);
            else Get(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) Get(L).PushNil();
            else Get(L).PushString(str);
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            Lua l = Get(L);
            if (!l.IsNumber(idx)) throw ToLua.ArgError(L, idx, "number");
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua l = Get(L);
            if (l.Type(idx) != LuaType.Boolean) throw ToLua.ArgError(L, idx, "boolean");
            return l.ToBoolean(idx);
        }

        public static long tolua_toint64(IntPtr L, int idx)
        {
            Lua l = Get(L);
            return l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx);
        }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            if (!Get(L).IsNumber(idx)) throw ToLua.ArgError(L, idx, "number");
            return tolua_toint64(L, idx);
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            pendingError = message;
            return ErrorMarker;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            return luaL_throw(L, msg ?? e.Message);
        }

        /// <summary>A getter/setter on a nil (or destroyed) object reports msg, otherwise the exception.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            return luaL_throw(L, o != null && !o.Equals(null) ? e.Message : msg);
        }
    }
}
