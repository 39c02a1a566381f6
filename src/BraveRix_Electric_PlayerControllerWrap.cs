/*
 * Exposes the PlayerController MonoBehaviour to Lua scripts through the ToLua binding layer.
 * Register runs once per LuaState and builds a Lua class whose functions and fields each map to
 * one static callback below. Every callback receives the raw Lua state pointer, reads the
 * controller from stack slot 1, checks and converts the remaining arguments, forwards to the C#
 * member, pushes any result and returns how many values it pushed. No state is kept here; all data
 * lives on the controller instance. Each callback catches C# exceptions and hands them to the
 * ToLua error helper rather than letting them escape into the native caller.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_PlayerControllerWrap
{
	/// <summary>
	/// Registers every exposed member of PlayerController on L. BeginClass must come first and
	/// EndClass last, because every RegFunction and RegVar call between them attaches to the class
	/// currently being built; calling Register a second time on the same state would register the
	/// class again.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type lets Lua look up members not listed here, such as
		// those of MonoBehaviour, through that base's registration, provided the base is itself
		// registered.
		L.BeginClass(typeof(BraveRix.Electric.PlayerController), typeof(UnityEngine.MonoBehaviour));
		// Each RegFunction pairs the Lua-visible name with the static callback of the same name;
		// Lua code calls them with colon syntax, as in player:Pause(), so the controller arrives
		// as argument 1.
		L.RegFunction("AttachLua", AttachLua);
		L.RegFunction("DeattachLua", DeattachLua);
		L.RegFunction("TouchHandle", TouchHandle);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("EnableTouch", EnableTouch);
		L.RegFunction("CheckParticleCollision", CheckParticleCollision);
		L.RegFunction("SetPerfectRank", SetPerfectRank);
		L.RegFunction("SetDynLightPos", SetDynLightPos);
		// The __eq metamethod lets the Lua == operator compare two controllers by Unity object
		// equality instead of by the identity of the Lua wrappers.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses ToLua's shared converter, so tostring(player) produces the C# object's
		// string form.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar binds a field name to a getter and a setter, so reading player.isStart in
		// Lua calls get_isStart and assigning to it calls set_isStart.
		L.RegVar("isStart", get_isStart, set_isStart);
		L.RegVar("isCanTouch", get_isCanTouch, set_isCanTouch);
		L.RegVar("isHighScore", get_isHighScore, set_isHighScore);
		L.RegVar("isPause", get_isPause, set_isPause);
		L.RegVar("isCompleted", get_isCompleted, set_isCompleted);
		L.RegVar("smoothCameraLevel", get_smoothCameraLevel, set_smoothCameraLevel);
		L.RegVar("dynLight", get_dynLight, set_dynLight);
		L.RegVar("timeDelayDie", get_timeDelayDie, set_timeDelayDie);
		L.RegVar("moveEfxOnlyPerfect", get_moveEfxOnlyPerfect, set_moveEfxOnlyPerfect);
		L.RegVar("dynLightPoint", get_dynLightPoint, set_dynLightPoint);
		L.RegVar("isSupportLightEffect", get_isSupportLightEffect, set_isSupportLightEffect);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("autoLatencyBound", get_autoLatencyBound, set_autoLatencyBound);
		L.RegVar("character", get_character, set_character);
		L.RegVar("lastAction", get_lastAction, set_lastAction);
		L.RegVar("currAction", get_currAction, set_currAction);
		L.RegVar("nextAction", get_nextAction, set_nextAction);
		L.RegVar("savePointAtStar", get_savePointAtStar, set_savePointAtStar);
		L.RegVar("mapCount", get_mapCount, set_mapCount);
		L.RegVar("waitForPause", get_waitForPause, set_waitForPause);
		L.RegVar("process", get_process, set_process);
		L.RegVar("tapOffsetList", get_tapOffsetList, set_tapOffsetList);
		L.RegVar("autoLatencyForUser", get_autoLatencyForUser, set_autoLatencyForUser);
		L.RegVar("timeToCorrentRoad", get_timeToCorrentRoad, set_timeToCorrentRoad);
		L.RegVar("perfectRank", get_perfectRank, set_perfectRank);
		L.RegVar("maxPerfectRanksInGame", get_maxPerfectRanksInGame, set_maxPerfectRanksInGame);
		// Closes the class; any member registered after this line would not belong to
		// PlayerController.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as callable from native code, which
	/// ahead-of-time platforms need before a static C# method can be handed to the Lua runtime as a
	/// function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AttachLua(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the controller and the table. Any other count
			// raises a Lua error before the controller is touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a PlayerController and raises a Lua error
			// otherwise, so calling with dot syntax and no self fails here.
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			// The second argument must be a Lua table; ToLua wraps it in a LuaTable handle that is
			// passed to the controller.
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.AttachLua(arg0);
			// Zero results are pushed, so the Lua call returns nothing.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error on L; the returned int only satisfies the
			// callback signature.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeattachLua(IntPtr L)
	{
		try
		{
			// One value, the controller itself, is the only argument accepted.
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			obj.DeattachLua();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TouchHandle(IntPtr L)
	{
		try
		{
			// TouchHandle takes no Lua arguments beyond self, so any touch data it uses must come
			// from the controller or elsewhere on the C# side.
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			obj.TouchHandle();
			return 0;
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
			// Pause and Resume each check for self alone; the isPause field is also writable
			// directly through its setter, which bypasses these methods.
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Resume(IntPtr L)
	{
		try
		{
			// Same single-argument rule as Pause; extra arguments raise a Lua error instead of
			// being ignored.
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			obj.Resume();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnableTouch(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, self included, and picks which
			// C# overload of EnableTouch to call.
			int count = LuaDLL.lua_gettop(L);

			// Two values means self plus one boolean, as in player:EnableTouch(true), which calls
			// the one-parameter overload.
			if (count == 2)
			{
				BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
				// luaL_checkboolean raises a Lua error when slot 2 is not a boolean; nil or a
				// number is not accepted as a substitute.
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.EnableTouch(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// Three values means self plus two booleans, as in player:EnableTouch(true,
				// false), which calls the two-parameter overload.
				BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.EnableTouch(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as a call with self only or four values, raises a Lua
				// error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.PlayerController.EnableTouch");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckParticleCollision(IntPtr L)
	{
		try
		{
			// Only self is accepted; CheckParticleCollision receives no data from Lua.
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			obj.CheckParticleCollision();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPerfectRank(IntPtr L)
	{
		try
		{
			// The stack count picks between the no-argument and the one-integer overload of
			// SetPerfectRank.
			int count = LuaDLL.lua_gettop(L);

			// One value, self only, calls the parameterless overload.
			if (count == 1)
			{
				BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
				obj.SetPerfectRank();
				return 0;
			}
			else if (count == 2)
			{
				BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
				// luaL_checknumber returns a double and the cast truncates toward zero, so
				// player:SetPerfectRank(3.9) passes 3 and -2.5 passes -2; a non-number raises a
				// Lua error.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				obj.SetPerfectRank(arg0);
				return 0;
			}
			else
			{
				// Reached for zero values or three or more, for example a call with two extra
				// numbers.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.PlayerController.SetPerfectRank");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDynLightPos(IntPtr L)
	{
		try
		{
			// Requires self and one Vector3.
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 1);
			// StackTraits reads a Unity Vector3 from slot 2 in ToLua's Lua-side representation and
			// raises an error if the value cannot be read as one.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.SetDynLightPos(arg0);
			return 0;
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
			// Lua passes both operands of == to __eq, so two values are always expected here.
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject so neither side is type-checked as a
			// controller; a value that is not a UnityEngine.Object makes the cast throw, and that
			// exception is reported through the catch block.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded equality, under which a destroyed Unity object
			// compares equal to null.
			bool o = arg0 == arg1;
			// The boolean result is the single value returned to Lua.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isStart(IntPtr L)
	{
		// o is declared outside the try block so the catch block can pass whatever self resolved
		// to, including null, to the error helper together with the nil-index message.
		object o = null;

		try
		{
			// ToObject returns null when slot 1 is nil; the member access on the next lines then
			// throws and the catch reports it with the nil-index message.
			o = ToLua.ToObject(L, 1);
			// A direct cast, so a self that is not a PlayerController throws InvalidCastException
			// instead of raising a ToLua type error.
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean ret = obj.isStart;
			// The C# bool becomes a Lua boolean; one value is returned.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message names the field so a script that reads isStart on a nil controller can
			// tell which access failed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isStart(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters resolve self the same way as getters, with ToObject followed by a cast; the
			// new value is in slot 2.
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Only a real Lua boolean is accepted; assigning nil or a number to player.isStart
			// raises an error and leaves the field unchanged.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isCanTouch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Getter for the touch-enabled flag; EnableTouch, above, is the method-level way of
			// changing touch state, while set_isCanTouch writes the field with no other effect.
			System.Boolean ret = obj.isCanTouch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCanTouch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isCanTouch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Writes the field directly; whatever EnableTouch does besides this, this path does
			// not do.
			obj.isCanTouch = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCanTouch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isHighScore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Reads the high-score flag as-is; nothing here recomputes it.
			System.Boolean ret = obj.isHighScore;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isHighScore on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isHighScore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isHighScore = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isHighScore on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean ret = obj.isPause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Setting isPause from Lua changes only the field, not whatever else Pause or Resume
			// perform.
			obj.isPause = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isCompleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Returns the completion flag as a Lua boolean.
			System.Boolean ret = obj.isCompleted;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCompleted on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isCompleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isCompleted = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCompleted on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_smoothCameraLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// An Int32 field is pushed with lua_pushinteger, so Lua receives an integer value.
			System.Int32 ret = obj.smoothCameraLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothCameraLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_smoothCameraLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// The double from Lua is truncated to Int32, so assigning 2.7 stores 2.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.smoothCameraLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothCameraLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dynLight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// dynLight is a reference to a DynamicLight component; ToLua.Push wraps it as
			// userdata, or pushes nil when the field is null.
			DynamicLight2D.DynamicLight ret = obj.dynLight;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dynLight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dynLight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// CheckObject requires a DynamicLight in slot 2 and raises a Lua error for any other
			// type.
			DynamicLight2D.DynamicLight arg0 = (DynamicLight2D.DynamicLight)ToLua.CheckObject<DynamicLight2D.DynamicLight>(L, 2);
			obj.dynLight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dynLight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_timeDelayDie(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// A float field is widened to double by lua_pushnumber, so the value Lua sees is the
			// exact float.
			System.Single ret = obj.timeDelayDie;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeDelayDie on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_timeDelayDie(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Narrowing the Lua double to float can lose precision; 0.1 is stored as the nearest
			// float.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.timeDelayDie = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeDelayDie on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_moveEfxOnlyPerfect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Returns the moveEfxOnlyPerfect flag unchanged.
			System.Boolean ret = obj.moveEfxOnlyPerfect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveEfxOnlyPerfect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_moveEfxOnlyPerfect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.moveEfxOnlyPerfect = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveEfxOnlyPerfect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dynLightPoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Vector3 is a struct, so ret is a copy of the field; edits made to the pushed value
			// in Lua do not reach the controller until they are assigned back through
			// set_dynLightPoint.
			UnityEngine.Vector3 ret = obj.dynLightPoint;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dynLightPoint on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dynLightPoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Writing the field replaces the whole vector; SetDynLightPos is the method-level
			// alternative that takes the same Vector3 argument.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.dynLightPoint = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dynLightPoint on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isSupportLightEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Returns the light-effect support flag as a Lua boolean.
			System.Boolean ret = obj.isSupportLightEffect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isSupportLightEffect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isSupportLightEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isSupportLightEffect = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isSupportLightEffect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// speed is pushed as a Lua number widened from float.
			System.Single ret = obj.speed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// The assigned speed is narrowed to float with no range check, so negative or zero
			// values are stored as given.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoLatencyBound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// autoLatencyBound is read as a float and returned as a Lua number.
			System.Single ret = obj.autoLatencyBound;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoLatencyBound on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoLatencyBound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Any Lua number is accepted and narrowed to float; no clamping is done here.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.autoLatencyBound = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoLatencyBound on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_character(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Pushes the DefaultCharacter reference held by the controller, or nil when it is
			// unset.
			BraveRix.Electric.DefaultCharacter ret = obj.character;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index character on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_character(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Only a DefaultCharacter passes the check in slot 2; other types raise a Lua error
			// before the field is written.
			BraveRix.Electric.DefaultCharacter arg0 = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 2);
			obj.character = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index character on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// lastAction, currAction and nextAction share the PlayerState type and are pushed
			// through the same ToLua.Push overload.
			BraveRix.Electric.PlayerState ret = obj.lastAction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// The new state must pass ToLua's PlayerState check; the three action fields are set
			// independently, so nothing here keeps them consistent with one another.
			BraveRix.Electric.PlayerState arg0 = (BraveRix.Electric.PlayerState)ToLua.CheckObject<BraveRix.Electric.PlayerState>(L, 2);
			obj.lastAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_currAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			BraveRix.Electric.PlayerState ret = obj.currAction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_currAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			BraveRix.Electric.PlayerState arg0 = (BraveRix.Electric.PlayerState)ToLua.CheckObject<BraveRix.Electric.PlayerState>(L, 2);
			// Assigns currAction only; lastAction and nextAction are left as they were.
			obj.currAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_nextAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			BraveRix.Electric.PlayerState ret = obj.nextAction;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_nextAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			BraveRix.Electric.PlayerState arg0 = (BraveRix.Electric.PlayerState)ToLua.CheckObject<BraveRix.Electric.PlayerState>(L, 2);
			// Assigns nextAction with the same type check as the other action setters.
			obj.nextAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_savePointAtStar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// savePointAtStar is an Int32 and reaches Lua as an integer.
			System.Int32 ret = obj.savePointAtStar;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index savePointAtStar on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_savePointAtStar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Truncates the Lua number to Int32 before storing, so 4.5 becomes 4.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.savePointAtStar = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index savePointAtStar on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mapCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// mapCount is pushed as an integer value.
			System.Int32 ret = obj.mapCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mapCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mapCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// No bounds check is made; zero or negative counts are stored as given.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.mapCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mapCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_waitForPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Returns the waitForPause flag as a Lua boolean.
			System.Boolean ret = obj.waitForPause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index waitForPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_waitForPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Requires a Lua boolean, like the other flag setters.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.waitForPause = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index waitForPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_process(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// process is a float read straight from the field and returned as a Lua number.
			System.Single ret = obj.process;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index process on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_process(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Stores the Lua number narrowed to float without clamping it to any range.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.process = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index process on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tapOffsetList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Pushes the controller's List of float as ToLua userdata, or nil when the field is
			// null.
			System.Collections.Generic.List<System.Single> ret = obj.tapOffsetList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapOffsetList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tapOffsetList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// CheckObject requires a List of float in slot 2, so a plain Lua table of numbers is
			// rejected; the setter replaces the field's reference with the list it is given.
			System.Collections.Generic.List<System.Single> arg0 = (System.Collections.Generic.List<System.Single>)ToLua.CheckObject<System.Collections.Generic.List<System.Single>>(L, 2);
			obj.tapOffsetList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapOffsetList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoLatencyForUser(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// autoLatencyForUser is returned as a Lua number widened from float.
			System.Single ret = obj.autoLatencyForUser;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoLatencyForUser on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoLatencyForUser(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Narrowed to float before storing, like the other Single setters.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.autoLatencyForUser = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoLatencyForUser on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_timeToCorrentRoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// timeToCorrentRoad is read as a float and pushed as a Lua number.
			System.Single ret = obj.timeToCorrentRoad;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeToCorrentRoad on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_timeToCorrentRoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Any numeric value is stored after narrowing; no range rule is applied here.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.timeToCorrentRoad = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeToCorrentRoad on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_perfectRank(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// perfectRank is returned as an integer; SetPerfectRank, above, is the method-level
			// way of changing it, while this field access reads and writes it directly.
			System.Int32 ret = obj.perfectRank;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index perfectRank on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_perfectRank(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Writes perfectRank directly after truncation, so 5.8 stores 5, without going through
			// SetPerfectRank.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.perfectRank = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index perfectRank on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxPerfectRanksInGame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// maxPerfectRanksInGame is pushed as an integer.
			System.Int32 ret = obj.maxPerfectRanksInGame;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPerfectRanksInGame on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxPerfectRanksInGame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.PlayerController obj = (BraveRix.Electric.PlayerController)o;
			// Truncated to Int32 and stored; nothing here checks it against perfectRank.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.maxPerfectRanksInGame = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPerfectRanksInGame on a nil value");
		}
	}
}
