// Stand-in for ToLua's LuaInterface.ToLua, TypeChecker and StackTraits<T>: reading and pushing values for the
// generated wraps on KeraLua (Lua 5.4). Numbers read back as double, as under ToLua's LuaJIT; checks throw LuaException.
using System;
using KeraLua;

namespace LuaInterface
{
    public static partial class ToLua
    {
        /// <summary>Makes a delegate of the given type that calls a Lua function; set by the DelegateFactory.</summary>
        public static Func<Type, LuaFunction, Delegate> CreateDelegate;

        internal static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            Lua l = LuaDLL.Get(L);
            object o;
            string got = LuaState.Get(L).TryGetObject(l, pos, out o) ? o.GetType().FullName : l.TypeName(l.Type(pos));
            return new LuaException(string.Format("bad argument #{0} to '{1}' ({2} expected, got {3})", pos, LuaDLL.currentFunction, expected, got));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method '{0}' takes '{1}' arguments", LuaDLL.currentFunction, n));
        }

        public static object ToObject(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            object o;
            switch (l.Type(pos))
            {
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Table: return new LuaTable(Ref(l, pos), LuaState.Get(L));
                case LuaType.Function: return new LuaFunction(Ref(l, pos), LuaState.Get(L));
                case LuaType.UserData: LuaState.Get(L).TryGetObject(l, pos, out o); return o;
                default: return null;
            }
        }

        static int Ref(Lua l, int pos)
        {
            l.PushCopy(pos);
            return l.Ref(LuaRegistry.Index);
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            Lua l = LuaDLL.Get(L);
            object o;
            if (l.IsNoneOrNil(pos) && !type.IsValueType) return null;
            if (LuaState.Get(L).TryGetObject(l, pos, out o) && type.IsInstanceOfType(o)) return o;
            if (type.IsEnum && l.Type(pos) == LuaType.Number) return Enum.ToObject(type, (long)l.ToNumber(pos));
            throw ArgError(L, pos, type.FullName);
        }

        public static string CheckString(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNoneOrNil(pos)) return null;
            if (!l.IsStringOrNumber(pos)) throw ArgError(L, pos, "string");
            return l.ToString(pos, false);
        }

        public static string ToString(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            return l.IsStringOrNumber(pos) ? l.ToString(pos, false) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            return (LuaFunction)CheckRef(L, pos, LuaType.Function, "function");
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int pos)
        {
            return ToObject(L, pos) as LuaFunction;
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            return (LuaTable)CheckRef(L, pos, LuaType.Table, "table");
        }

        public static LuaTable ToLuaTable(IntPtr L, int pos)
        {
            return ToObject(L, pos) as LuaTable;
        }

        static object CheckRef(IntPtr L, int pos, LuaType type, string name)
        {
            LuaType t = LuaDLL.Get(L).Type(pos);
            if (t != type && t != LuaType.Nil && t != LuaType.None) throw ArgError(L, pos, name);
            return ToObject(L, pos);
        }

        public static Type CheckMonoType(IntPtr L, int pos)
        {
            return (Type)CheckObject(L, pos, typeof(Type));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNoneOrNil(pos)) return null;
            if (l.Type(pos) != LuaType.String) throw ArgError(L, pos, "string");
            return l.ToBuffer(pos, false);
        }

        public static Delegate CheckDelegate<T>(IntPtr L, int pos)
        {
            return CheckDelegate(typeof(T), L, pos);
        }

        /// <summary>nil, a delegate userdata, or a Lua function made into one delegate per (type, function) so -= finds it again.</summary>
        internal static Delegate CheckDelegate(Type type, IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.Type(pos) != LuaType.Function) return (Delegate)CheckObject(L, pos, type);
            Delegate d;
            var delegates = LuaState.Get(L).delegates;
            var key = (type, l.ToPointer(pos));
            if (delegates.TryGetValue(key, out d)) return d;
            if (CreateDelegate == null) throw new LuaException("no delegate factory for " + type.FullName);
            d = CreateDelegate(type, ToLuaFunction(L, pos));
            delegates[key] = d;
            return d;
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.Type(pos) != LuaType.Table) return (T[])CheckObject(L, pos, typeof(T[]));
            pos = l.AbsIndex(pos);
            T[] array = new T[l.RawLen(pos)];
            for (int i = 0; i < array.Length; i++)
            {
                l.RawGetInteger(pos, i + 1);
                array[i] = (T)ChangeType(ToObject(L, -1), typeof(T));
                l.Pop(1);
            }
            return array;
        }

        public static object ChangeType(object o, Type t)
        {
            if (o == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(o)) return o;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
            return Convert.ChangeType(o, t);
        }

        /// <summary>nil, boolean, number, string, a LuaTable/LuaFunction reference, a LuaByteBuffer as a string, else userdata.</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua l = LuaDLL.Get(L);
            if (o == null || o.Equals(null)) { l.PushNil(); return; }
            if (o is LuaBaseRef) { l.RawGetInteger(LuaRegistry.Index, ((LuaBaseRef)o).GetReference()); return; }
            if (o is LuaByteBuffer) { PushBuffer(l, ((LuaByteBuffer)o).buffer); return; }
            if (o is Enum) { PushObject(L, o); return; }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean: l.PushBoolean((bool)o); break;
                case TypeCode.String: l.PushString((string)o); break;
                case TypeCode.Char: case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                    l.PushInteger(Convert.ToInt64(o)); break;
                case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    LuaDLL.lua_pushnumber(L, Convert.ToDouble(o)); break;
                default: PushObject(L, o); break;
            }
        }

        static void PushBuffer(Lua l, byte[] buffer)
        {
            if (buffer == null) l.PushNil();
            else l.PushBuffer(buffer);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Lua l = LuaDLL.Get(L);
            if (o == null) l.PushNil();
            else LuaState.Get(L).PushObject(l, o);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            PushObject(L, o);
        }

        public static void PushValue<T>(IntPtr L, T o) where T : struct
        {
            PushObject(L, o);
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return Check(typeof(T1), L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return Check(typeof(T1), L, pos) && Check(typeof(T2), L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && Check(typeof(T3), L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3>(L, pos) && Check(typeof(T4), L, pos + 3);
        }

        /// <summary>nil, or userdata holding a delegate of exactly that type.</summary>
        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            object o;
            return l.IsNoneOrNil(pos) || LuaState.Get(L).TryGetObject(l, pos, out o) && o.GetType() == type;
        }

        static bool Check(Type t, IntPtr L, int pos)
        {
            Lua l = LuaDLL.Get(L);
            LuaType lt = l.Type(pos);
            object o;
            if (lt == LuaType.Nil || lt == LuaType.None) return !t.IsValueType;
            if (t == typeof(object)) return true;
            if (t == typeof(string)) return lt == LuaType.String;
            if (t == typeof(bool)) return lt == LuaType.Boolean;
            if (t == typeof(LuaFunction)) return lt == LuaType.Function;
            if (t == typeof(LuaTable)) return lt == LuaType.Table;
            if (t == typeof(LuaByteBuffer)) return lt == LuaType.String;
            if (t.IsPrimitive || t.IsEnum && lt == LuaType.Number) return lt == LuaType.Number;
            if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegateType(t, L, pos);
            return LuaState.Get(L).TryGetObject(l, pos, out o) && t.IsInstanceOfType(o);
        }
    }

    public static class StackTraits<T>
    {
        public static T Check(IntPtr L, int pos)
        {
            return (T)ToLua.CheckObject(L, pos, typeof(T));
        }
    }
}
