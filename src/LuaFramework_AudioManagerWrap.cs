/*
 * Exposes AudioManager to Lua. Register declares the class with MonoBehaviour as its base and maps
 * each Lua name to a static callback, plus the __eq and __tostring metamethods. Every callback
 * follows one pattern: check the argument count, read arguments from the Lua stack, call the C#
 * member, push any result and return how many values it pushed. Members that are static in C# take
 * no self argument. Instance members expect the AudioManager at stack index 1, so Lua calls them
 * with a colon. A C# exception thrown inside a callback is caught and turned into a Lua error.
 */
using System;
using LuaInterface;

public class LuaFramework_AudioManagerWrap
{
	/// <summary>
	/// The BeginClass and EndClass pair scopes every RegFunction between them to the AudioManager
	/// class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.AudioManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("MusicOnOff", MusicOnOff);
		L.RegFunction("SoundOnOff", SoundOnOff);
		L.RegFunction("SetAudioLoadingMode", SetAudioLoadingMode);
		L.RegFunction("GetMusicSwitchState", GetMusicSwitchState);
		L.RegFunction("SetMusicSwitchState", SetMusicSwitchState);
		L.RegFunction("GetSoundSwitchState", GetSoundSwitchState);
		L.RegFunction("SetSoundSwitchState", SetSoundSwitchState);
		L.RegFunction("GetMusicVolume", GetMusicVolume);
		L.RegFunction("SetMusicVolume", SetMusicVolume);
		L.RegFunction("GetSoundVolume", GetSoundVolume);
		L.RegFunction("SetSoundVolume", SetSoundVolume);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("GetMusicID", GetMusicID);
		L.RegFunction("PlayMusic", PlayMusic);
		L.RegFunction("PlaySound", PlaySound);
		L.RegFunction("FadeOut", FadeOut);
		L.RegFunction("FadeIn", FadeIn);
		L.RegFunction("Pause", Pause);
		L.RegFunction("PauseAll", PauseAll);
		L.RegFunction("UnPause", UnPause);
		L.RegFunction("UnPauseAll", UnPauseAll);
		L.RegFunction("Stop", Stop);
		L.RegFunction("StopByPrefix", StopByPrefix);
		L.RegFunction("StopAll", StopAll);
		// __eq is routed to op_Equality below, so Lua == on two AudioManager values uses Unity's
		// object equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MusicOnOff is static in C#, so index 1 is the argument itself, not self. luaL_checknumber
	/// raises a Lua error for a non-number. The int cast truncates toward zero, so 1.9 becomes 1
	/// and -0.5 becomes 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicOnOff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			LuaFramework.AudioManager.MusicOnOff(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SoundOnOff(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			LuaFramework.AudioManager.SoundOnOff(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is an instance member: index 1 must hold an AudioManager and index 2 a boolean.
	/// luaL_checkboolean rejects non-boolean values instead of applying Lua truthiness.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAudioLoadingMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAudioLoadingMode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// No arguments are accepted, so a colon call, which passes self, fails the count check. The
	/// method returns 1 because exactly one boolean was pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMusicSwitchState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = LuaFramework.AudioManager.GetMusicSwitchState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMusicSwitchState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			LuaFramework.AudioManager.SetMusicSwitchState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSoundSwitchState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = LuaFramework.AudioManager.GetSoundSwitchState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSoundSwitchState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			LuaFramework.AudioManager.SetSoundSwitchState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The float result is widened to a Lua double, so a stored 0.7 may read in Lua as 0.699999988.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMusicVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = LuaFramework.AudioManager.GetMusicVolume();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua number is narrowed to float with no range check here, so values such as 2 or -1
	/// reach SetMusicVolume unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMusicVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			LuaFramework.AudioManager.SetMusicVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = LuaFramework.AudioManager.GetSoundVolume();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSoundVolume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			LuaFramework.AudioManager.SetSoundVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Index 2 is checked with the non-generic CheckObject against ResourceManager, so a value of
	/// another type raises an error before Initialize runs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			LuaFramework.ResourceManager arg0 = (LuaFramework.ResourceManager)ToLua.CheckObject(L, 2, typeof(LuaFramework.ResourceManager));
			obj.Initialize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMusicID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			int o = obj.GetMusicID();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua has no overloading, so the call is dispatched on the argument count, self included. A
	/// count of 2 selects PlayMusic(name), and 3 chooses by the type of the third value. Counts of
	/// 4, 6 and 7 map to the longer overloads. Any other count, such as 5, ends in the error
	/// branch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayMusic(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				int o = obj.PlayMusic(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<bool>(L, 3))
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				int o = obj.PlayMusic(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ToString is enough here because CheckTypes<string> already vetted index 3.
				string arg1 = ToLua.ToString(L, 3);
				int o = obj.PlayMusic(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				int o = obj.PlayMusic(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// In the six-value form the vector directly follows the name. The seven-value form
				// puts a second string before the vector.
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				int o = obj.PlayMusic(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				int o = obj.PlayMusic(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// This branch is reached for any unmatched count or third-value type, and the
				// message names the C# method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.AudioManager.PlayMusic");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike PlayMusic, there is no two-value form: the shortest call needs self plus two strings,
	/// so am:PlaySound(name) falls into the error branch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlaySound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int o = obj.PlaySound(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// The four-value form takes the vector last. A fifth value would make the count 5,
				// which no branch accepts.
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				int o = obj.PlaySound(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 7)
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				int o = obj.PlaySound(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.AudioManager.PlaySound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// FadeOut requires exactly self plus three numbers. The first is truncated to int, the same
	/// type PlayMusic and PlaySound return, and the other two are narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FadeOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.FadeOut(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// FadeIn is like FadeOut with one more float, so the count check expects five values including
	/// self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FadeIn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.FadeIn(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pause takes self plus one integer. PauseAll and UnPauseAll below take only self, so passing
	/// them an id fails their count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Pause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PauseAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			obj.PauseAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UnPause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnPauseAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			obj.UnPauseAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The overload is picked by the type of index 2, with the int test first: a number stops by
	/// integer and a string stops by name. lua_tonumber needs no further check after the type test,
	/// and the cast drops any fraction.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.Stop(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				obj.Stop(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.AudioManager.Stop");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// StopByPrefix takes self and one string; the prefix matching itself happens inside
	/// AudioManager.StopByPrefix.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopByPrefix(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.StopByPrefix(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AudioManager obj = (LuaFramework.AudioManager)ToLua.CheckObject<LuaFramework.AudioManager>(L, 1);
			obj.StopAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both values are read with ToObject rather than CheckObject, so no type check precedes the
	/// cast. A non-Unity object makes the cast throw, and the catch reports that as a Lua error.
	/// Comparing as UnityEngine.Object uses Unity's overloaded ==, under which a destroyed object
	/// compares equal to null.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
