// Stands in for ToLua's Vector3 reading: a Lua table {x, y, z} or a userdata holding a Vector3.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            object o = ToObject(L, pos);
            LuaTable t = o as LuaTable;
            if (t == null)
            {
                return o == null ? Vector3.zero : (Vector3)o;
            }
            Vector3 v = new Vector3(Convert.ToSingle(t["x"] ?? 0), Convert.ToSingle(t["y"] ?? 0), Convert.ToSingle(t["z"] ?? 0));
            t.Dispose();
            return v;
        }
    }
}
