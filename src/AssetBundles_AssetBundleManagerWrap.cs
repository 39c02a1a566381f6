/*
 * Exposes AssetBundleManager's loading calls to Lua through ToLua. Register adds each wrapper
 * under its Lua name, plus the __eq and __tostring metamethods. Every wrapper reads self from
 * stack slot 1 and its arguments from slot 2 on, calls the matching C# method, pushes any results
 * and returns how many it pushed. Overloaded methods pick a C# overload from the argument count
 * and, where counts collide, from the types found in chosen slots. Every C# exception is caught
 * and turned into a Lua error.
 */
using System;
using LuaInterface;

public class AssetBundles_AssetBundleManagerWrap
{
	/// <summary>
	/// The second type given to BeginClass is registered as the Lua base class. The Lua names match
	/// the C# method names, so Lua calls mgr:LoadObjectAsync(...) directly, and every RegFunction
	/// must sit between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetBundles.AssetBundleManager), typeof(AssetBundles.AssetBundleValidationOperation));
		L.RegFunction("UnloadAssetMainAssetBundle", UnloadAssetMainAssetBundle);
		L.RegFunction("GetLoadedAssetBundle", GetLoadedAssetBundle);
		L.RegFunction("LoadObjectAsync", LoadObjectAsync);
		L.RegFunction("LoadAllObjectsAsync", LoadAllObjectsAsync);
		L.RegFunction("LoadLevelAsync", LoadLevelAsync);
		L.RegFunction("LoadAudioClip", LoadAudioClip);
		L.RegFunction("LoadAudioClipAsync", LoadAudioClipAsync);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadAssetMainAssetBundle(IntPtr L)
	{
		// The try covers the whole body so that a C# exception never unwinds through the native
		// Lua call; toluaL_exception converts it into a Lua error instead.
		try
		{
			// Exactly two values, self and the name, are accepted; any other count raises a Lua
			// error. It returns 0 because nothing is pushed.
			ToLua.CheckArgsCount(L, 2);
			AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.UnloadAssetMainAssetBundle(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLoadedAssetBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The out error is collected here and handed to Lua as a second result.
			string arg1 = null;
			AssetBundles.LoadedAssetBundle o = obj.GetLoadedAssetBundle(arg0, out arg1);
			ToLua.PushObject(L, o);
			LuaDLL.lua_pushstring(L, arg1);
			// Lua receives two results, the bundle (nil while it is not loaded) and the error
			// string, as in local b, err = mgr:GetLoadedAssetBundle(name).
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadObjectAsync(IntPtr L)
	{
		try
		{
			// lua_gettop counts self too, so a Lua call mgr:LoadObjectAsync(name, cb) gives a
			// count of 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// CheckDelegate turns the value in slot 3 into an Action<UnityEngine.Object>, and
				// raises a Lua error if it cannot.
				System.Action<UnityEngine.Object> arg1 = (System.Action<UnityEngine.Object>)ToLua.CheckDelegate<System.Action<UnityEngine.Object>>(L, 3);
				obj.LoadObjectAsync(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<bool, System.Action<UnityEngine.Object>>(L, 3))
			{
				// A count of 4 is ambiguous, so slot 3 decides. A boolean there, as in
				// mgr:LoadObjectAsync(name, true, cb), takes this branch, and a string takes the
				// next branch.
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// lua_toboolean and ToObject skip checking here because CheckTypes has already
				// confirmed the types in slots 3 and 4.
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				System.Action<UnityEngine.Object> arg2 = (System.Action<UnityEngine.Object>)ToLua.ToObject(L, 4);
				obj.LoadObjectAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string, System.Action<UnityEngine.Object>>(L, 3))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				System.Action<UnityEngine.Object> arg2 = (System.Action<UnityEngine.Object>)ToLua.ToObject(L, 4);
				obj.LoadObjectAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// With five values there is no type probe; the Check calls raise a Lua error on a
				// wrong type instead.
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				System.Action<UnityEngine.Object> arg3 = (System.Action<UnityEngine.Object>)ToLua.CheckDelegate<System.Action<UnityEngine.Object>>(L, 5);
				obj.LoadObjectAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// This is reached by counts that have no overload, and by a 4-value call whose
				// slot 3 is neither a boolean nor a string.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadObjectAsync");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAllObjectsAsync(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Unlike LoadObjectAsync, the count alone picks the overload here: 4 means name, type
			// and callback, and 5 inserts a boolean before the type.
			if (count == 4)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Type arg1 = ToLua.CheckMonoType(L, 3);
				System.Action<UnityEngine.Object[]> arg2 = (System.Action<UnityEngine.Object[]>)ToLua.CheckDelegate<System.Action<UnityEngine.Object[]>>(L, 4);
				obj.LoadAllObjectsAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Type arg2 = ToLua.CheckMonoType(L, 4);
				System.Action<UnityEngine.Object[]> arg3 = (System.Action<UnityEngine.Object[]>)ToLua.CheckDelegate<System.Action<UnityEngine.Object[]>>(L, 5);
				obj.LoadAllObjectsAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadAllObjectsAsync");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadLevelAsync(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Eight overloads share counts 4 to 6, so each branch also tests slot types. The
			// branches are tried from top to bottom and the first match wins. For the same slot
			// pattern, an Action<bool> callback is checked before Action<bool, float>.
			if (count == 4 && TypeChecker.CheckTypes<System.Action<bool>>(L, 4))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<bool> arg2 = (System.Action<bool>)ToLua.ToObject(L, 4);
				obj.LoadLevelAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Action<bool, float>>(L, 4))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<bool, float> arg2 = (System.Action<bool, float>)ToLua.ToObject(L, 4);
				obj.LoadLevelAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, bool, System.Action<bool>>(L, 3))
			{
				// At count 5, slot 3 separates a string second name from a boolean, and slot 5
				// separates the two callback types: four combinations, one branch each.
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				System.Action<bool> arg3 = (System.Action<bool>)ToLua.ToObject(L, 5);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<bool, bool, System.Action<bool>>(L, 3))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				System.Action<bool> arg3 = (System.Action<bool>)ToLua.ToObject(L, 5);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, bool, System.Action<bool, float>>(L, 3))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				System.Action<bool, float> arg3 = (System.Action<bool, float>)ToLua.ToObject(L, 5);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<bool, bool, System.Action<bool, float>>(L, 3))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				System.Action<bool, float> arg3 = (System.Action<bool, float>)ToLua.ToObject(L, 5);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<System.Action<bool>>(L, 6))
			{
				// Six values leave slots 2 to 5 fixed, so only the callback in slot 6 is probed.
				// The boolean reads use luaL_checkboolean and raise a Lua error on a wrong type.
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				System.Action<bool> arg4 = (System.Action<bool>)ToLua.ToObject(L, 6);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes<System.Action<bool, float>>(L, 6))
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				System.Action<bool, float> arg4 = (System.Action<bool, float>)ToLua.ToObject(L, 6);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// This is reached by any count outside 4 to 6, or by a slot pattern that matches
				// no branch.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadLevelAsync");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAudioClip(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One result is returned, the clip pushed back to Lua. Two values call the one-name
			// overload and three call the two-name overload.
			if (count == 2)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.AudioClip o = obj.LoadAudioClip(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.AudioClip o = obj.LoadAudioClip(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadAudioClip");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAudioClipAsync(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Counts 3, 4 and 5 map to the overloads with one name, two names, and two names plus
			// a boolean; in each, the last slot is checked as an Action<AudioClip>.
			if (count == 3)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.AudioClip> arg1 = (System.Action<UnityEngine.AudioClip>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioClip>>(L, 3);
				obj.LoadAudioClipAsync(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Action<UnityEngine.AudioClip> arg2 = (System.Action<UnityEngine.AudioClip>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioClip>>(L, 4);
				obj.LoadAudioClipAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				AssetBundles.AssetBundleManager obj = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				System.Action<UnityEngine.AudioClip> arg3 = (System.Action<UnityEngine.AudioClip>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioClip>>(L, 5);
				obj.LoadAudioClipAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadAudioClipAsync");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, which also counts a destroyed object as
			// equal to null. A value that is not a UnityEngine.Object makes the cast throw, and
			// that reaches Lua as an error.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
