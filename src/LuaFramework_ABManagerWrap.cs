/*
 * Exposes LuaFramework.ABManager to Lua through the tolua binding layer. Register declares the
 * class with AssetBundles.AssetBundleManager as its Lua base, then binds four instance methods and
 * the __eq and __tostring metamethods. Each bound function is a static callback that reads its
 * arguments from the Lua stack, calls the matching ABManager method, pushes any return value and
 * returns how many values it pushed. Exceptions are turned into Lua errors by toluaL_exception
 * instead of escaping into native code. LoadLevelAsync chooses among many C# overloads by argument
 * count and by the Lua types in slots 3 onward.
 */
using System;
using LuaInterface;

public class LuaFramework_ABManagerWrap
{
	/// <summary>
	/// Every RegFunction call must stay between BeginClass and EndClass, because only functions
	/// registered while the class is open are attached to ABManager's Lua metatable.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ABManager), typeof(AssetBundles.AssetBundleManager), null);
		L.RegFunction("GetAssetObject", new LuaCSFunction(LuaFramework_ABManagerWrap.GetAssetObject));
		L.RegFunction("GetAssetObjectGroup", new LuaCSFunction(LuaFramework_ABManagerWrap.GetAssetObjectGroup));
		L.RegFunction("LoadLevelAsync", new LuaCSFunction(LuaFramework_ABManagerWrap.LoadLevelAsync));
		L.RegFunction("ManualUnload", new LuaCSFunction(LuaFramework_ABManagerWrap.ManualUnload));
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ABManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled platforms need for callbacks handed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetObject(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack values are required: the ABManager instance from a colon call and
			// the asset name. Any other count raises, and the catch turns that into a Lua error.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			UnityEngine.Object assetObject = aBManager.GetAssetObject(assetName);
			ToLua.Push(L, assetObject);
			// Returning 1 tells Lua that exactly one value, the pushed asset, is its return value.
			result = 1;
		}
		catch (Exception e)
		{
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
			// The cast to Array selects the array overload of ToLua.Push, so the group reaches Lua
			// as one array value.
			ToLua.Push(L, (Array)assetObjectGroup);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevelAsync(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the instance in slot 1, so a count of 4 means three explicit Lua
			// arguments.
			int count = LuaDLL.lua_gettop(L);
			// Branch order matters here. A Lua function in slot 4 matches this LuaFunction branch
			// before the delegate checks below, and the overload gets a null self table. For
			// example, mgr:LoadLevelAsync("Main", false, function(ok) end) has count 4 and lands
			// here.
			if (count == 4 && TypeChecker.CheckTypes<LuaFunction>(L, 4))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				// luaL_checkboolean raises if slot 3 is not a boolean. In the five- and six-value
				// branches, CheckTypes has already verified the type, so they use the non-checking
				// lua_toboolean.
				bool isAdditive = LuaDLL.luaL_checkboolean(L, 3);
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				aBManager.LoadLevelAsync(levelName, isAdditive, func, null);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<Action<bool>>(L, 4))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool> completedAction = (Action<bool>)ToLua.ToObject(L, 4);
				aBManager.LoadLevelAsync(levelName, isAdditive, completedAction);
				result = 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<Action<bool, float>>(L, 4))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool, float> completedAction = (Action<bool, float>)ToLua.ToObject(L, 4);
				aBManager.LoadLevelAsync(levelName, isAdditive, completedAction);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<bool, LuaFunction, LuaTable>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.lua_toboolean(L, 3);
				LuaFunction func = ToLua.ToLuaFunction(L, 4);
				LuaTable self = ToLua.ToLuaTable(L, 5);
				aBManager.LoadLevelAsync(levelName, isAdditive, func, self);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<bool, bool, LuaFunction>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.lua_toboolean(L, 3);
				bool autoUnload = LuaDLL.lua_toboolean(L, 4);
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				aBManager.LoadLevelAsync(levelName, isAdditive, autoUnload, func, null);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				// CheckTypes has already confirmed that slot 3 is a string, so ToString reads it
				// directly. In these forms, slot 2 is the asset name and slot 3 the level name.
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				Action<bool> completedAction = (Action<bool>)ToLua.ToObject(L, 5);
				aBManager.LoadLevelAsync(assetName, levelName, isAdditive, completedAction);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.lua_toboolean(L, 3);
				bool autoUnload = LuaDLL.lua_toboolean(L, 4);
				Action<bool> completedAction = (Action<bool>)ToLua.ToObject(L, 5);
				aBManager.LoadLevelAsync(levelName, isAdditive, autoUnload, completedAction);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> completedAction = (Action<bool, float>)ToLua.ToObject(L, 5);
				aBManager.LoadLevelAsync(assetName, levelName, isAdditive, completedAction);
				result = 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.lua_toboolean(L, 3);
				bool autoUnload = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> completedAction = (Action<bool, float>)ToLua.ToObject(L, 5);
				aBManager.LoadLevelAsync(levelName, isAdditive, autoUnload, completedAction);
				result = 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<bool, bool, LuaFunction, LuaTable>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string levelName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.lua_toboolean(L, 3);
				bool autoUnload = LuaDLL.lua_toboolean(L, 4);
				LuaFunction func = ToLua.ToLuaFunction(L, 5);
				LuaTable self = ToLua.ToLuaTable(L, 6);
				aBManager.LoadLevelAsync(levelName, isAdditive, autoUnload, func, self);
				result = 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<string, bool, bool, LuaFunction>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				bool autoUnload = LuaDLL.lua_toboolean(L, 5);
				LuaFunction func = ToLua.ToLuaFunction(L, 6);
				aBManager.LoadLevelAsync(assetName, levelName, isAdditive, autoUnload, func, null);
				result = 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<string, bool, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				bool autoUnload = LuaDLL.lua_toboolean(L, 5);
				Action<bool> completedAction = (Action<bool>)ToLua.ToObject(L, 6);
				aBManager.LoadLevelAsync(assetName, levelName, isAdditive, autoUnload, completedAction);
				result = 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<string, bool, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				bool autoUnload = LuaDLL.lua_toboolean(L, 5);
				Action<bool, float> completedAction = (Action<bool, float>)ToLua.ToObject(L, 6);
				aBManager.LoadLevelAsync(assetName, levelName, isAdditive, autoUnload, completedAction);
				result = 0;
			}
			else if (count == 7)
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				string levelName = ToLua.CheckString(L, 3);
				bool isAdditive = LuaDLL.luaL_checkboolean(L, 4);
				bool autoUnload = LuaDLL.luaL_checkboolean(L, 5);
				LuaFunction func = ToLua.CheckLuaFunction(L, 6);
				LuaTable self = ToLua.CheckLuaTable(L, 7);
				aBManager.LoadLevelAsync(assetName, levelName, isAdditive, autoUnload, func, self);
				result = 0;
			}
			else
			{
				// No count-and-type combination matched, so a Lua error is raised with this
				// message.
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
			// ManualUnload takes the instance and an asset name. It pushes nothing, so it returns
			// 0 values to Lua.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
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
			// ToObject is used instead of CheckObject so either operand can be read. The casts to
			// UnityEngine.Object make == use Unity's overloaded equality rather than plain
			// reference equality, and an operand of another type makes the cast throw into the
			// catch.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool isEqual = x == y;
			// The comparison result is pushed as a Lua boolean, and returning 1 makes it the value
			// of the == expression in Lua.
			LuaDLL.lua_pushboolean(L, isEqual);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
