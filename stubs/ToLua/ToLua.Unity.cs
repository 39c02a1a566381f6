// Stand-in for ToLua's Vector2 and LayerMask values: a Vector2 is a Lua table {x, y}, a LayerMask its int value.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            object o = ToObject(L, pos);
            LuaTable t = o as LuaTable;
            if (t == null)
            {
                return o == null ? Vector2.zero : (Vector2)o;
            }
            Vector2 v = new Vector2(Convert.ToSingle(t["x"] ?? 0), Convert.ToSingle(t["y"] ?? 0));
            t.Dispose();
            return v;
        }

        public static void Push(IntPtr L, Vector2 v)
        {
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
