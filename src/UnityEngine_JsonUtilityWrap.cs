/*
 * Exposes JsonUtility's ToJson and FromJson to Lua as a static library. Register installs both
 * callbacks. Each callback reads its arguments off the Lua stack, calls JsonUtility and pushes one
 * result. Any C# exception is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

public class UnityEngine_JsonUtilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("JsonUtility");
		L.RegFunction("ToJson", ToJson);
		L.RegFunction("FromJson", FromJson);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToJson(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument serializes compactly; a boolean second argument is passed on as
			// ToJson's pretty-print flag.
			if (count == 1)
			{
				System.Object arg0 = ToLua.ToObject(L, 1);
				System.String o = UnityEngine.JsonUtility.ToJson(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Object arg0 = ToLua.ToObject(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.String o = UnityEngine.JsonUtility.ToJson(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.JsonUtility.ToJson");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FromJson(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			// The second Lua argument must be a C# Type value, which tells JsonUtility what kind
			// of object to build from the text.
			System.Type arg1 = ToLua.CheckMonoType(L, 2);
			System.Object o = UnityEngine.JsonUtility.FromJson(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
