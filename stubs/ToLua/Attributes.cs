// Stand-in for ToLua's attributes (LuaInterface.NoToLuaAttribute, MonoPInvokeCallbackAttribute).
// The wraps write [MonoPInvokeCallback] with and without `using LuaInterface;`, so it exists in both namespaces.
using System;

public class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

namespace LuaInterface
{
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// <summary>Marks a member the wrap generator leaves out.</summary>
    public class NoToLuaAttribute : Attribute { }

    public class LuaException : Exception
    {
        public LuaException(string msg, Exception inner = null) : base(msg, inner) { }
    }
}
