/*
 * Exposes static fields of BraveRix.Electric.Config to Lua as a table named Config, with a getter
 * and setter per field. Getters push one value and return 1; setters read the new value from stack
 * slot 2 and return 0. Exceptions are caught and passed to LuaDLL.toluaL_exception, whose result
 * is returned.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_ConfigWrap
{
	public static void Register(LuaState L)
	{
		// Registrations between BeginStaticLibs and EndStaticLibs go to the Config table.
		L.BeginStaticLibs("Config");
		L.RegVar("gameConfig", get_gameConfig, set_gameConfig);
		L.RegVar("curTrack", get_curTrack, set_curTrack);
		L.RegVar("abTesting", get_abTesting, set_abTesting);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_gameConfig(IntPtr L)
	{
		try
		{
			ToLua.Push(L, BraveRix.Electric.Config.gameConfig);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gameConfig(IntPtr L)
	{
		try
		{
			// CheckObject<GameConfig> checks slot 2 against the type before the cast.
			BraveRix.Electric.GameConfig arg0 = (BraveRix.Electric.GameConfig)ToLua.CheckObject<BraveRix.Electric.GameConfig>(L, 2);
			BraveRix.Electric.Config.gameConfig = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curTrack(IntPtr L)
	{
		try
		{
			ToLua.Push(L, BraveRix.Electric.Config.curTrack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_curTrack(IntPtr L)
	{
		try
		{
			BraveRix.Electric.Track arg0 = (BraveRix.Electric.Track)ToLua.CheckObject<BraveRix.Electric.Track>(L, 2);
			BraveRix.Electric.Config.curTrack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// abTesting crosses as a plain Lua string through lua_pushstring and ToLua.CheckString rather
	/// than as an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_abTesting(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BraveRix.Electric.Config.abTesting);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_abTesting(IntPtr L)
	{
		try
		{
			System.String arg0 = ToLua.CheckString(L, 2);
			BraveRix.Electric.Config.abTesting = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
