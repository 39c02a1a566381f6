/*
 * Publishes the Constants values to Lua as a static library named Constants, where each entry is a
 * read-only variable backed by a getter. Register opens the library, binds each name to its getter
 * with a null setter, and closes it. Each getter pushes one value, returns 1 and converts any
 * exception into a Lua error. The getters read the C# member at access time, so Lua sees the value
 * current at each read, not a snapshot taken at registration.
 */
using System;
using LuaInterface;

public class LuaFramework_ConstantsWrap
{
	/// <summary>
	/// BeginStaticLibs and EndStaticLibs bracket the RegVar calls. The null second callback means
	/// no setter is registered for any entry.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Constants");
		L.RegVar("DeveloperMode", get_DeveloperMode, null);
		L.RegVar("DeveloperLuaPathList", get_DeveloperLuaPathList, null);
		L.RegVar("GameDebug", get_GameDebug, null);
		L.RegVar("IsEditor", get_IsEditor, null);
		L.RegVar("Platform", get_Platform, null);
		L.RegVar("DeviceModel", get_DeviceModel, null);
		L.RegVar("DeviceName", get_DeviceName, null);
		L.RegVar("DeviceUniqueIdentifier", get_DeviceUniqueIdentifier, null);
		L.RegVar("LineConfig", get_LineConfig, null);
		L.RegVar("VersionCode", get_VersionCode, null);
		L.RegVar("Version", get_Version, null);
		L.RegVar("LineID", get_LineID, null);
		L.RegVar("ConsoleOnOff", get_ConsoleOnOff, null);
		L.RegVar("GameAssetsUrl", get_GameAssetsUrl, null);
		L.RegVar("EnableShop", get_EnableShop, null);
		L.RegVar("EnablePoint", get_EnablePoint, null);
		L.RegVar("EnableAds", get_EnableAds, null);
		L.RegVar("EnableAppStore", get_EnableAppStore, null);
		L.RegVar("EnableShare", get_EnableShare, null);
		L.RegVar("EnableNews", get_EnableNews, null);
		L.RegVar("SharingLinks", get_SharingLinks, null);
		L.RegVar("SDKIdentifier", get_SDKIdentifier, null);
		L.RegVar("EnableLobby", get_EnableLobby, null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Booleans go through lua_pushboolean, so Lua receives true or false rather than 0 or 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeveloperMode(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.DeveloperMode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The path list is pushed as an object through PushSealed instead of being converted into a
	/// Lua table, so Lua reaches its contents through its C# binding.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeveloperLuaPathList(IntPtr L)
	{
		try
		{
			ToLua.PushSealed(L, LuaFramework.Constants.DeveloperLuaPathList);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GameDebug(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.GameDebug);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsEditor(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.IsEditor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Platform is pushed with lua_pushinteger, as are VersionCode and SDKIdentifier, so Lua gets
	/// integers for those three.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Platform(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LuaFramework.Constants.Platform);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Device strings go through lua_pushstring, and every Lua read of them calls this getter
	/// again.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceModel(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.DeviceModel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.DeviceName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DeviceUniqueIdentifier(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.DeviceUniqueIdentifier);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LineConfig(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.LineConfig);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VersionCode(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LuaFramework.Constants.VersionCode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Version is pushed as a string while VersionCode is an integer. Lua therefore compares them
	/// differently: "10" sorts before "9" as text, but 10 is greater than 9 as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Version(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.Version);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LineID(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.LineID);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ConsoleOnOff(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.ConsoleOnOff);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GameAssetsUrl(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.GameAssetsUrl);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableShop(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnableShop);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnablePoint(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnablePoint);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableAds(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnableAds);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableAppStore(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnableAppStore);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableShare(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnableShare);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableNews(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnableNews);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SharingLinks(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Constants.SharingLinks);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SDKIdentifier(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LuaFramework.Constants.SDKIdentifier);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the last registered entry. A new constant needs both a getter like this one and a
	/// RegVar line inside Register, or Lua never sees it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableLobby(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Constants.EnableLobby);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
