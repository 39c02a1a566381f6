/*
 * Exposes a static Lua library named Helper, with one callable function and one read-write
 * variable. Register must run on a LuaState before scripts can use either name. Each callback
 * returns the number of values it pushed onto the Lua stack.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_HelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Helper");
		L.RegFunction("EnableEasyTouch", EnableEasyTouch);
		L.RegVar("mapRegenaration", get_mapRegenaration, set_mapRegenaration);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnableEasyTouch(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, so a call with no flag or with extras fails before
			// any C# code runs.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			BraveRix.Electric.Helper.EnableEasyTouch(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mapRegenaration(IntPtr L)
	{
		try
		{
			ToLua.Push(L, BraveRix.Electric.Helper.mapRegenaration);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mapRegenaration(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2 and type-checked as a MapRegenaration before
			// it replaces the static field.
			BraveRix.Electric.MapRegenaration arg0 = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 2);
			BraveRix.Electric.Helper.mapRegenaration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
