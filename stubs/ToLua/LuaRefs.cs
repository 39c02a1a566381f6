// Stand-in for ToLua's reference and value types: LuaBaseRef, LuaFunction, LuaTable, LuaDictTable,
// LuaByteBuffer, EventObject and LuaDelegate, over registry references of a KeraLua-backed LuaState.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        public int GetReference() { return reference; }

        public virtual void Dispose()
        {
            if (reference > 0 && luaState.lua != null) luaState.lua.Unref(LuaRegistry.Index, reference);
            reference = -1;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        /// <summary>Calls the function protected; a Lua error comes back as a LuaException.</summary>
        public object[] Call(params object[] args) { return luaState.CallRef(reference, args); }
        public void Call<T1>(T1 arg1) { Call(new object[] { arg1 }); }
        public void Call<T1, T2>(T1 arg1, T2 arg2) { Call(new object[] { arg1, arg2 }); }
        public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3) { Call(new object[] { arg1, arg2, arg3 }); }

        public R Invoke<R>() { return Result<R>(Call()); }
        public R Invoke<T1, R>(T1 arg1) { return Result<R>(Call(new object[] { arg1 })); }

        static R Result<R>(object[] results)
        {
            return (R)ToLua.ChangeType(results.Length > 0 ? results[0] : null, typeof(R));
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        public object this[string key]
        {
            get { return luaState.Index(this, key); }
            set { luaState.NewIndex(this, key, value); }
        }

        public object this[int key]
        {
            get { return luaState.Index(this, key); }
        }

        public LuaFunction GetLuaFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        /// <summary>The array part, t[1] .. t[#t].</summary>
        public object[] ToArray()
        {
            List<object> list = new List<object>();
            for (object o; (o = this[list.Count + 1]) != null;) list.Add(o);
            return list.ToArray();
        }

        public LuaDictTable<K, V> ToDictTable<K, V>()
        {
            Lua l = luaState.lua;
            var entries = new List<LuaDictEntry<K, V>>();
            l.RawGetInteger(LuaRegistry.Index, reference);
            l.PushNil();
            while (l.Next(-2))
            {
                object v = ToLua.ToObject(l.Handle, -1), k = ToLua.ToObject(l.Handle, -2);
                entries.Add(new LuaDictEntry<K, V>((K)ToLua.ChangeType(k, typeof(K)), (V)ToLua.ChangeType(v, typeof(V))));
                l.Pop(1);
            }
            l.Pop(1);
            return new LuaDictTable<K, V>(entries);
        }
    }

    public struct LuaDictEntry<K, V>
    {
        public K Key;
        public V Value;

        public LuaDictEntry(K key, V value)
        {
            Key = key;
            Value = value;
        }
    }

    public class LuaDictTable<K, V> : IEnumerable<LuaDictEntry<K, V>>
    {
        readonly List<LuaDictEntry<K, V>> entries;

        public LuaDictTable(List<LuaDictEntry<K, V>> entries) { this.entries = entries; }
        public IEnumerator<LuaDictEntry<K, V>> GetEnumerator() { return entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Bytes that Lua sees as a (binary) string.</summary>
    public struct LuaByteBuffer
    {
        public byte[] buffer;
        public int Length;

        public LuaByteBuffer(byte[] buf)
        {
            buffer = buf;
            Length = buf != null ? buf.Length : 0;
        }
    }

    public enum EventOp { None, Add, Sub }

    /// <summary>What an event getter gives Lua; `ev + fn` / `ev - fn` fill op and func for the setter.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t) { type = t; }
    }

    /// <summary>Base of the DelegateFactory's per-type classes that call a Lua function as a delegate.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func) { this.func = func; }
        public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }
    }
}
