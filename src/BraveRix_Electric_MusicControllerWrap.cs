/*
 * Binds MusicController, a MonoBehaviour, to Lua. Init, Play, Stop, Pause, SetPitch and the
 * audio-clip calls are static on the C# side, so their wrappers read no receiver and dispatch on
 * argument count alone. Several properties instead read an instance from stack slot 1. Two static
 * events, OnBeatHandle and OnSetHandle, are exposed through ToLua's EventObject so Lua can
 * subscribe with += and -=. Entries registered without a setter give Lua no way to assign them.
 * Every wrapper turns C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_MusicControllerWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets lookups not registered here continue into that
		// type's binding.
		L.BeginClass(typeof(BraveRix.Electric.MusicController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RankChanged", RankChanged);
		L.RegFunction("MinStrengthChanged", MinStrengthChanged);
		L.RegFunction("MaxStrengthChanged", MaxStrengthChanged);
		L.RegFunction("Init", Init);
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Pause", Pause);
		L.RegFunction("SetPitch", SetPitch);
		L.RegFunction("IsLoadingAudioClip", IsLoadingAudioClip);
		L.RegFunction("LoadAudioClip", LoadAudioClip);
		// __eq is replaced so that Lua's == compares through UnityEngine.Object equality rather
		// than userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onSongEnd", get_onSongEnd, set_onSongEnd);
		L.RegVar("latency", get_latency, set_latency);
		// A null setter registers no way to assign this entry from Lua.
		L.RegVar("IsRealPlaying", get_IsRealPlaying, null);
		L.RegVar("IsFakePlaying", get_IsFakePlaying, null);
		L.RegVar("TimeFake", get_TimeFake, null);
		L.RegVar("SongIsLoaded", get_SongIsLoaded, set_SongIsLoaded);
		L.RegVar("TimeReal", get_TimeReal, null);
		L.RegVar("AudioSourceReal", get_AudioSourceReal, null);
		L.RegVar("AudioSourceFake", get_AudioSourceFake, null);
		// Events are registered as variables: reading one yields an EventObject, and the result of
		// applying += or -= to it is assigned back through the setter.
		L.RegVar("OnBeatHandle", get_OnBeatHandle, set_OnBeatHandle);
		L.RegVar("OnSetHandle", get_OnSetHandle, set_OnSetHandle);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RankChanged(IntPtr L)
	{
		try
		{
			// Exactly one numeric argument is required; it is narrowed from double to float and
			// forwarded to the static RankChanged.
			ToLua.CheckArgsCount(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
			BraveRix.Electric.MusicController.RankChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MinStrengthChanged(IntPtr L)
	{
		try
		{
			// Same shape as RankChanged: one number, narrowed to float, forwarded statically.
			ToLua.CheckArgsCount(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
			BraveRix.Electric.MusicController.MinStrengthChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MaxStrengthChanged(IntPtr L)
	{
		try
		{
			// Also static, so Lua can call it without holding a MusicController instance.
			ToLua.CheckArgsCount(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
			BraveRix.Electric.MusicController.MaxStrengthChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Init takes two to six arguments. A callback and an AudioClip always lead, followed
			// by up to four booleans that select the longer overloads in order.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				// The clip slot must hold a UnityEngine.AudioClip; a value of another type fails
				// CheckObject with a Lua error.
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				BraveRix.Electric.MusicController.Init(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				// luaL_checkboolean requires a Lua boolean in this slot; a value of another type
				// raises a type error.
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				BraveRix.Electric.MusicController.Init(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				BraveRix.Electric.MusicController.Init(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				BraveRix.Electric.MusicController.Init(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				System.Boolean arg5 = LuaDLL.luaL_checkboolean(L, 6);
				BraveRix.Electric.MusicController.Init(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Fewer than two or more than six arguments end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MusicController.Init");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			// Play accepts zero to five arguments. Each extra argument only appends to the
			// previous overload's list, so a caller cannot skip an earlier value to supply a later
			// one.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				BraveRix.Electric.MusicController.Play();
				return 0;
			}
			else if (count == 1)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				BraveRix.Electric.MusicController.Play(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				// The second argument must be a boolean; for example, Play(1.5, true) selects the
				// two-argument overload, with 1.5 narrowed to float.
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				BraveRix.Electric.MusicController.Play(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				BraveRix.Electric.MusicController.Play(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				BraveRix.Electric.MusicController.Play(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
				// The fifth argument must convert to a DOTween TweenCallback delegate; a Lua
				// function is wrapped so that C# can call back into Lua.
				DG.Tweening.TweenCallback arg4 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
				BraveRix.Electric.MusicController.Play(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Six or more arguments end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MusicController.Play");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Stop requires its Action first, and with one to three arguments an optional boolean
			// and then a float may follow. Zero arguments fall to the error branch.
			if (count == 1)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				BraveRix.Electric.MusicController.Stop(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				BraveRix.Electric.MusicController.Stop(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				BraveRix.Electric.MusicController.Stop(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MusicController.Stop");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			// Pause has one overload, so exactly one boolean is enforced.
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			BraveRix.Electric.MusicController.Pause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPitch(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// SetPitch takes one or two numbers, optionally followed by a TweenCallback<float>;
			// the callback can only appear in the third slot.
			if (count == 1)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				BraveRix.Electric.MusicController.SetPitch(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
				BraveRix.Electric.MusicController.SetPitch(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
				// The callback type takes a float parameter, so a Lua function given here receives
				// one numeric argument when C# invokes it.
				DG.Tweening.TweenCallback<System.Single> arg2 = (DG.Tweening.TweenCallback<System.Single>)ToLua.CheckDelegate<DG.Tweening.TweenCallback<System.Single>>(L, 3);
				BraveRix.Electric.MusicController.SetPitch(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MusicController.SetPitch");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsLoadingAudioClip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// A static query with no arguments; its boolean result is pushed as the single Lua
			// return value.
			System.Boolean o = BraveRix.Electric.MusicController.IsLoadingAudioClip();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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

			// The four-argument branch is tested first, but counts are compared exactly, so the
			// order does not change which overload runs.
			if (count == 4)
			{
				// The callback's parameter is an AudioClip; the next two or three slots are read
				// as strings and passed on in order.
				System.Action<UnityEngine.AudioClip> arg0 = (System.Action<UnityEngine.AudioClip>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioClip>>(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				BraveRix.Electric.MusicController.LoadAudioClip(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 3)
			{
				System.Action<UnityEngine.AudioClip> arg0 = (System.Action<UnityEngine.AudioClip>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioClip>>(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				BraveRix.Electric.MusicController.LoadAudioClip(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MusicController.LoadAudioClip");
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
			// ToObject returns the wrapped C# objects. Casting to UnityEngine.Object means a
			// non-Unity value throws InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed MusicController
			// compares equal to null, unlike a plain reference check.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onSongEnd(IntPtr L)
	{
		object o = null;

		try
		{
			// onSongEnd is an instance field, so the controller is read from slot 1. If slot 1 is
			// nil, o stays null and the access throws, which the catch reports using the nil-index
			// message.
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			System.Action ret = obj.onSongEnd;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSongEnd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onSongEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			// Assigning replaces every delegate already stored in onSongEnd rather than adding to
			// it, since this is a plain field assignment.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.onSongEnd = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSongEnd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_latency(IntPtr L)
	{
		try
		{
			// latency is static, so no receiver is read; the float is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, BraveRix.Electric.MusicController.latency);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_latency(IntPtr L)
	{
		try
		{
			// Setters receive the indexed object in slot 1 and the new value in slot 2; only slot
			// 2 is read because latency is static.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			BraveRix.Electric.MusicController.latency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsRealPlaying(IntPtr L)
	{
		try
		{
			// IsRealPlaying and IsFakePlaying are static reads, and neither has a setter
			// registered.
			LuaDLL.lua_pushboolean(L, BraveRix.Electric.MusicController.IsRealPlaying);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsFakePlaying(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, BraveRix.Electric.MusicController.IsFakePlaying);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TimeFake(IntPtr L)
	{
		object o = null;

		try
		{
			// Unlike TimeReal, TimeFake is an instance member, so it needs a controller in slot 1.
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			System.Single ret = obj.TimeFake;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TimeFake on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SongIsLoaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			System.Boolean ret = obj.SongIsLoaded;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SongIsLoaded on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SongIsLoaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			// Assigning SongIsLoaded from Lua needs a boolean value; other types raise an error
			// before the field changes.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SongIsLoaded = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SongIsLoaded on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TimeReal(IntPtr L)
	{
		try
		{
			// TimeReal is static, so this getter works without a valid receiver in slot 1.
			LuaDLL.lua_pushnumber(L, BraveRix.Electric.MusicController.TimeReal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AudioSourceReal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			// Pushes the AudioSource returned by the property as a Unity object reference.
			UnityEngine.AudioSource ret = obj.AudioSourceReal;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioSourceReal on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AudioSourceFake(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MusicController obj = (BraveRix.Electric.MusicController)o;
			UnityEngine.AudioSource ret = obj.AudioSourceFake;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AudioSourceFake on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnBeatHandle(IntPtr L)
	{
		try
		{
			// Each read returns a new EventObject that records only the delegate type. Applying +=
			// or -= to it in Lua yields an EventObject carrying the operation and the function,
			// which Lua then assigns back through the setter below.
			ToLua.Push(L, new EventObject(typeof(System.Action<Beat>)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnBeatHandle(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			// Only userdata is accepted, so a direct assignment such as a plain Lua function is
			// refused with C#-style event error text.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'BraveRix.Electric.MusicController.OnBeatHandle' can only appear on the left hand side of += or -= when used outside of the type 'BraveRix.Electric.MusicController'");
			}

			// Add subscribes the delegate and Sub unsubscribes it; an EventObject with any other
			// operation changes nothing and still returns normally.
			if (arg0.op == EventOp.Add)
			{
				System.Action<Beat> ev = (System.Action<Beat>)arg0.func;
				// The delegate is added to a static event, so it stays subscribed regardless of
				// which controller instance exists until it is removed with -=.
				BraveRix.Electric.MusicController.OnBeatHandle += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<Beat> ev = (System.Action<Beat>)arg0.func;
				// Removing a delegate that is not subscribed leaves the event unchanged, per C#
				// event semantics.
				BraveRix.Electric.MusicController.OnBeatHandle -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnSetHandle(IntPtr L)
	{
		try
		{
			// OnSetHandle uses a two-parameter delegate, so subscribed Lua functions receive an
			// OnsetType and an Onset on each call.
			ToLua.Push(L, new EventObject(typeof(System.Action<OnsetType,Onset>)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnSetHandle(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			// Same guard as OnBeatHandle: anything other than userdata is rejected before the
			// operation is read.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'BraveRix.Electric.MusicController.OnSetHandle' can only appear on the left hand side of += or -= when used outside of the type 'BraveRix.Electric.MusicController'");
			}

			if (arg0.op == EventOp.Add)
			{
				// The stored function must have been created for Action<OnsetType,Onset>; any
				// other delegate type fails this cast and surfaces as a Lua error.
				System.Action<OnsetType,Onset> ev = (System.Action<OnsetType,Onset>)arg0.func;
				BraveRix.Electric.MusicController.OnSetHandle += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<OnsetType,Onset> ev = (System.Action<OnsetType,Onset>)arg0.func;
				// Unsubscribing mirrors the add branch on the static OnSetHandle event.
				BraveRix.Electric.MusicController.OnSetHandle -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
