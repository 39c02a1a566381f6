// Stand-in for ToLua's Vector2, Vector3 and LayerMask values: a vector is a Lua table {x, y, z} (or a userdata holding it), a LayerMask its int value.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            object o = ToObject(L, pos);
            return o is Vector2 v ? v : (Vector2)ToVector3(o);
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            return ToVector3(ToObject(L, pos));
        }

        static Vector3 ToVector3(object o)
        {
            LuaTable t = o as LuaTable;
            if (t == null)
            {
                return o == null ? Vector3.zero : (Vector3)o;
            }
            Vector3 v = new Vector3(Convert.ToSingle(t["x"] ?? 0), Convert.ToSingle(t["y"] ?? 0), Convert.ToSingle(t["z"] ?? 0));
            t.Dispose();
            return v;
        }

        public static void Push(IntPtr L, Vector2 v)
        {
            // The table gets no metatable, so Lua code here cannot use Vector2 methods or
            // operators on it, unlike ToLua, which builds the value through its Lua Vector2 class.
            LuaDLL.Get(L).CreateTable(0, 2);
            LuaDLL.lua_pushnumber(L, v.x);
            LuaDLL.Get(L).SetField(-2, "x");
            LuaDLL.lua_pushnumber(L, v.y);
            LuaDLL.Get(L).SetField(-2, "y");
        }

        public static LayerMask ToLayerMask(IntPtr L, int pos)
        {
            return (int)LuaDLL.luaL_checknumber(L, pos);
        }

        public static void PushLayerMask(IntPtr L, LayerMask mask)
        {
            LuaDLL.lua_pushinteger(L, mask.value);
        }
    }
}
