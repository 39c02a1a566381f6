using System;
using LuaInterface;

/// <summary>
/// Exposes LuaFramework.ABManager to Lua; every wrapper returns the number of values it pushed onto
/// the Lua stack.
/// </summary>
public class LuaFramework_ABManagerWrap
{
	public static void Register(LuaState L)
	{
		// Registering AssetBundleManager as the base lets Lua scripts reach the inherited members
		// through this class.
		L.BeginClass(typeof(LuaFramework.ABManager), typeof(AssetBundles.AssetBundleManager), null);
		L.RegFunction("GetAssetObject", new LuaCSFunction(LuaFramework_ABManagerWrap.GetAssetObject));
		L.RegFunction("GetAssetObjectGroup", new LuaCSFunction(LuaFramework_ABManagerWrap.GetAssetObjectGroup));
		L.RegFunction("LoadLevelAsync", new LuaCSFunction(LuaFramework_ABManagerWrap.LoadLevelAsync));
		L.RegFunction("ManualUnload", new LuaCSFunction(LuaFramework_ABManagerWrap.ManualUnload));
		// Lua's == on two ABManager values calls op_Equality below rather than comparing
		// references.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ABManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Lets native Lua call this static method under AOT builds such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetObject(IntPtr L)
	{
		int result;
		try
		{
			// Index 1 is the manager itself, so a colon call from Lua gives a count of 2.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			UnityEngine.Object assetObject = aBManager.GetAssetObject(assetName);
			ToLua.Push(L, assetObject);
			result = 1;
		}
		catch (Exception e)
		{
			// Turns any C# exception into a Lua error, so it does not unwind through the native
			// Lua frames.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetObjectGroup(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			UnityEngine.Object[] assetObjectGroup = aBManager.GetAssetObjectGroup(assetName);
			// The cast to Array selects the array overload of Push for the returned group.
			ToLua.Push(L, (Array)assetObjectGroup);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Chooses an overload by argument count and by the Lua types from index 3 or 4 onward.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevelAsync(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Branches are tried top to bottom and the first match wins, so reordering them
			// changes which overload handles values that fit more than one type check.
			if (num == 4 && TypeChecker.CheckTypes<LuaFunction>(L, 4))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				// Only index 4 was type-checked, so the boolean at index 3 is still verified here
				// and a non-boolean raises a Lua error.
				bool autoSwitch = LuaDLL.luaL_checkboolean(L, 3);
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				aBManager.LoadLevelAsync(levelName, autoSwitch, func, (LuaTable)null);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<Action<bool>>(L, 4))
			{
				LuaFramework.ABManager aBManager2 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName2 = ToLua.CheckString(L, 2);
				bool autoSwitch2 = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool> action = (Action<bool>)ToLua.ToObject(L, 4);
				aBManager2.LoadLevelAsync(levelName2, autoSwitch2, action);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<Action<bool, float>>(L, 4))
			{
				LuaFramework.ABManager aBManager3 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName3 = ToLua.CheckString(L, 2);
				bool autoSwitch3 = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool, float> action2 = (Action<bool, float>)ToLua.ToObject(L, 4);
				aBManager3.LoadLevelAsync(levelName3, autoSwitch3, action2);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, LuaFunction, LuaTable>(L, 3))
			{
				LuaFramework.ABManager aBManager4 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName4 = ToLua.CheckString(L, 2);
				bool autoSwitch4 = LuaDLL.lua_toboolean(L, 3);
				LuaFunction func2 = ToLua.ToLuaFunction(L, 4);
				LuaTable style = ToLua.ToLuaTable(L, 5);
				aBManager4.LoadLevelAsync(levelName4, autoSwitch4, func2, style);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, LuaFunction>(L, 3))
			{
				LuaFramework.ABManager aBManager5 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName5 = ToLua.CheckString(L, 2);
				bool arg = LuaDLL.lua_toboolean(L, 3);
				bool autoSwitch5 = LuaDLL.lua_toboolean(L, 4);
				LuaFunction func3 = ToLua.ToLuaFunction(L, 5);
				aBManager5.LoadLevelAsync(levelName5, arg, autoSwitch5, func3, (LuaTable)null);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager6 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName6 = ToLua.CheckString(L, 2);
				string style2 = ToLua.ToString(L, 3);
				bool autoSwitch6 = LuaDLL.lua_toboolean(L, 4);
				Action<bool> action3 = (Action<bool>)ToLua.ToObject(L, 5);
				aBManager6.LoadLevelAsync(levelName6, style2, autoSwitch6, action3);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager7 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName7 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				bool autoSwitch7 = LuaDLL.lua_toboolean(L, 4);
				Action<bool> action4 = (Action<bool>)ToLua.ToObject(L, 5);
				aBManager7.LoadLevelAsync(levelName7, arg2, autoSwitch7, action4);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager8 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName8 = ToLua.CheckString(L, 2);
				string style3 = ToLua.ToString(L, 3);
				bool autoSwitch8 = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> action5 = (Action<bool, float>)ToLua.ToObject(L, 5);
				aBManager8.LoadLevelAsync(levelName8, style3, autoSwitch8, action5);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager9 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName9 = ToLua.CheckString(L, 2);
				bool arg3 = LuaDLL.lua_toboolean(L, 3);
				bool autoSwitch9 = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> action6 = (Action<bool, float>)ToLua.ToObject(L, 5);
				aBManager9.LoadLevelAsync(levelName9, arg3, autoSwitch9, action6);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<bool, bool, LuaFunction, LuaTable>(L, 3))
			{
				LuaFramework.ABManager aBManager10 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName10 = ToLua.CheckString(L, 2);
				bool arg4 = LuaDLL.lua_toboolean(L, 3);
				bool autoSwitch10 = LuaDLL.lua_toboolean(L, 4);
				LuaFunction func4 = ToLua.ToLuaFunction(L, 5);
				LuaTable style4 = ToLua.ToLuaTable(L, 6);
				aBManager10.LoadLevelAsync(levelName10, arg4, autoSwitch10, func4, style4);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, bool, LuaFunction>(L, 3))
			{
				LuaFramework.ABManager aBManager11 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName11 = ToLua.CheckString(L, 2);
				string style5 = ToLua.ToString(L, 3);
				bool arg5 = LuaDLL.lua_toboolean(L, 4);
				bool autoSwitch11 = LuaDLL.lua_toboolean(L, 5);
				LuaFunction func5 = ToLua.ToLuaFunction(L, 6);
				aBManager11.LoadLevelAsync(levelName11, style5, arg5, autoSwitch11, func5, (LuaTable)null);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager12 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName12 = ToLua.CheckString(L, 2);
				string arg6 = ToLua.ToString(L, 3);
				bool arg7 = LuaDLL.lua_toboolean(L, 4);
				bool autoSwitch12 = LuaDLL.lua_toboolean(L, 5);
				Action<bool> action7 = (Action<bool>)ToLua.ToObject(L, 6);
				aBManager12.LoadLevelAsync(levelName12, arg6, arg7, autoSwitch12, action7);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager13 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName13 = ToLua.CheckString(L, 2);
				string arg8 = ToLua.ToString(L, 3);
				bool arg9 = LuaDLL.lua_toboolean(L, 4);
				bool autoSwitch13 = LuaDLL.lua_toboolean(L, 5);
				Action<bool, float> action8 = (Action<bool, float>)ToLua.ToObject(L, 6);
				aBManager13.LoadLevelAsync(levelName13, arg8, arg9, autoSwitch13, action8);
				result = 0;
			}
			else if (num == 7)
			{
				LuaFramework.ABManager aBManager14 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName14 = ToLua.CheckString(L, 2);
				string arg10 = ToLua.CheckString(L, 3);
				bool arg11 = LuaDLL.luaL_checkboolean(L, 4);
				bool autoSwitch14 = LuaDLL.luaL_checkboolean(L, 5);
				LuaFunction func6 = ToLua.CheckLuaFunction(L, 6);
				LuaTable style6 = ToLua.CheckLuaTable(L, 7);
				aBManager14.LoadLevelAsync(levelName14, arg10, arg11, autoSwitch14, func6, style6);
				result = 0;
			}
			else
			{
				// Reached for any argument count other than 4 to 7, or when no type pattern
				// matches.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ABManager.LoadLevelAsync");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualUnload(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			// Index 2 is passed to ManualUnload as the asset name.
			aBManager.ManualUnload(assetName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Any Lua value that is not a UnityEngine.Object makes this cast throw, and the catch
			// reports that as a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == applies, so a destroyed object compares equal to
			// null.
			bool flag = x == y;
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
