/*
 * Exposes LuaHelper's static members to Lua as a library named LuaHelper, so every function is
 * called with a dot and takes no self value. The zero-argument getters push a manager object.
 * Resource and audio managers are fetched, added and removed by a string key, and removal reports
 * a boolean. The Register functions pass Lua tables and a flag to LuaHelper, and SendNotification
 * forwards a name with any payload. Each callback checks its exact argument count first and
 * converts any C# exception into a Lua error.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("GetLuaManager", GetLuaManager);
		L.RegFunction("GetHeadManager", GetHeadManager);
		L.RegFunction("GetNetworkManager", GetNetworkManager);
		L.RegFunction("GetResourceManager", GetResourceManager);
		L.RegFunction("AddResourceManager", AddResourceManager);
		L.RegFunction("RemoveResourceManager", RemoveResourceManager);
		L.RegFunction("GetAudioManager", GetAudioManager);
		L.RegFunction("AddAudioManager", AddAudioManager);
		L.RegFunction("RemoveAudioManager", RemoveAudioManager);
		L.RegFunction("RegisterCommand", RegisterCommand);
		L.RegFunction("RegisterMediator", RegisterMediator);
		L.RegFunction("RegisterProxy", RegisterProxy);
		L.RegFunction("SendNotification", SendNotification);
		L.EndStaticLibs();
	}

	/// <summary>
	/// ToLua.Push sends the manager as a bound object, so Lua can call the registered methods of
	/// its class on the result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLuaManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.LuaManager o = LuaFramework.LuaHelper.GetLuaManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHeadManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.HeadManager o = LuaFramework.LuaHelper.GetHeadManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNetworkManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.NetworkManager o = LuaFramework.LuaHelper.GetNetworkManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resource managers are addressed by this string key. The Add and Remove wrappers below take
	/// the same key, and Remove pushes the boolean that LuaHelper returns.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetResourceManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.ResourceManager o = LuaFramework.LuaHelper.GetResourceManager(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddResourceManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.ResourceManager o = LuaFramework.LuaHelper.AddResourceManager(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveResourceManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = LuaFramework.LuaHelper.RemoveResourceManager(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Audio managers mirror the resource-manager trio: Get, Add and Remove each take one string
	/// name and nothing else.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAudioManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.AudioManager o = LuaFramework.LuaHelper.GetAudioManager(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddAudioManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.AudioManager o = LuaFramework.LuaHelper.AddAudioManager(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAudioManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = LuaFramework.LuaHelper.RemoveAudioManager(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// RegisterCommand takes a string first, while RegisterMediator and RegisterProxy take a table
	/// first. All three require a real boolean as the third value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterCommand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			LuaFramework.LuaHelper.RegisterCommand(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterMediator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			LuaFramework.LuaHelper.RegisterMediator(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RegisterProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			LuaFramework.LuaHelper.RegisterProxy(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The payload at index 2 is read with ToObject without a type check, so numbers, strings,
	/// tables and userdata all pass as an object. The count check still requires two values: a call
	/// that leaves out the payload fails, while an explicit nil passes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendNotification(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			object arg1 = ToLua.ToObject(L, 2);
			LuaFramework.LuaHelper.SendNotification(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
