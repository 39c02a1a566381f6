/*
 * Binds MapRegenaration to Lua as a class derived from MonoBehaviour, so scripts can call its
 * methods and read or assign its fields. Register names every method and field accessor. Each
 * callback reads its arguments from the Lua stack, calls the C# member, pushes any results and
 * returns how many it pushed. Methods type-check self in slot 1, while field accessors fetch self
 * without a check and rely on the cast. Any exception becomes a Lua error, so a failed call never
 * hands partial results to the script.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_MapRegenarationWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar must sit between BeginClass and EndClass. Passing
		// MonoBehaviour as the base type links this class to the base binding, so members not
		// listed here are looked up there.
		L.BeginClass(typeof(BraveRix.Electric.MapRegenaration), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetNextAction", GetNextAction);
		L.RegFunction("ResetMap", ResetMap);
		L.RegFunction("Init", Init);
		L.RegFunction("GetMapOffsetAppear", GetMapOffsetAppear);
		L.RegFunction("Loading", Loading);
		L.RegFunction("DoRegenarate", DoRegenarate);
		L.RegFunction("ClearAll", ClearAll);
		L.RegFunction("Reborn", Reborn);
		L.RegFunction("ToogleTrash", ToogleTrash);
		L.RegFunction("ToggleDoUpdateRoadCoroutine", ToggleDoUpdateRoadCoroutine);
		L.RegFunction("GetMapAtStar", GetMapAtStar);
		L.RegFunction("GetMapAtProcess", GetMapAtProcess);
		L.RegFunction("GetMapAtIndex", GetMapAtIndex);
		L.RegFunction("GetBestMapAtIndex", GetBestMapAtIndex);
		L.RegFunction("GetEnd", GetEnd);
		L.RegFunction("ChangeColorCheckpoint", ChangeColorCheckpoint);
		L.RegFunction("GetStarByProcess", GetStarByProcess);
		L.RegFunction("GetTotalActionCount", GetTotalActionCount);
		L.RegFunction("GetRemainingActionCount", GetRemainingActionCount);
		// Mapping __eq to op_Equality makes Lua's == on two wrapped instances use Unity object
		// equality rather than raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a Lua read or assignment of these names
		// runs the accessor callbacks further down.
		L.RegVar("midiDuration", get_midiDuration, set_midiDuration);
		L.RegVar("mapPrefab", get_mapPrefab, set_mapPrefab);
		L.RegVar("defaultCheckpointColor", get_defaultCheckpointColor, set_defaultCheckpointColor);
		L.RegVar("doneCheckpointColor", get_doneCheckpointColor, set_doneCheckpointColor);
		L.RegVar("realCheckpointProcess", get_realCheckpointProcess, set_realCheckpointProcess);
		L.RegVar("player", get_player, set_player);
		L.RegVar("mapCode", get_mapCode, set_mapCode);
		L.RegVar("playerActionQueue", get_playerActionQueue, set_playerActionQueue);
		L.RegVar("scaleCanBeReborn", get_scaleCanBeReborn, set_scaleCanBeReborn);
		L.RegVar("isLoading", get_isLoading, set_isLoading);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNextAction(IntPtr L)
	{
		try
		{
			// Only self is expected. Calling with a dot instead of a colon, or with extra values,
			// fails this count check.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a MapRegenaration, so nil or another type
			// raises a Lua error instead of reaching the method.
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			BraveRix.Electric.PlayerState o = obj.GetNextAction();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Exceptions thrown by the C# method are turned into a Lua error here rather than
			// unwinding through the Lua runtime.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetMap(IntPtr L)
	{
		try
		{
			// The count includes self, so 2 means self plus the boolean.
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ResetMap(arg0);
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
			// Init has two overloads, and the stack size picks one. Self alone calls Init(); self
			// plus a function calls Init(Action).
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
				obj.Init();
				return 0;
			}
			else if (count == 2)
			{
				BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
				// The Lua function in slot 2 is converted to a System.Action for the C# overload.
				// A value that is not a function fails this check.
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
				obj.Init(arg0);
				return 0;
			}
			else
			{
				// Any other count, such as zero or three values, matches neither overload and is
				// reported as a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MapRegenaration.Init");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapOffsetAppear(IntPtr L)
	{
		try
		{
			// GetMapOffsetAppear is static, so no self is taken. A colon call from Lua passes self
			// as an extra value and fails this zero-argument check.
			ToLua.CheckArgsCount(L, 0);
			System.Int32 o = BraveRix.Electric.MapRegenaration.GetMapOffsetAppear();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Loading(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The note list in slot 2 must be a wrapped List<NoteData>. A Lua table is not
			// converted into one.
			System.Collections.Generic.List<BraveRix.Electric.NoteData> arg0 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 2);
			System.Action<System.Boolean> arg1 = (System.Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 3);
			// The IEnumerator is pushed back to Lua, and this wrapper never calls MoveNext on it,
			// so the script must drive it itself, for example as a coroutine.
			System.Collections.IEnumerator o = obj.Loading(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DoRegenarate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The callback takes a boolean, matching the Action<bool> the C# method expects. A Lua
			// function is converted to that delegate type here.
			System.Action<System.Boolean> arg0 = (System.Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 2);
			// As with Loading, the enumerator is returned rather than stepped here.
			System.Collections.IEnumerator o = obj.DoRegenarate(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		try
		{
			// ClearAll takes no arguments beyond self, and any extra value is rejected.
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			obj.ClearAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reborn(IntPtr L)
	{
		try
		{
			// Uses the same count-based dispatch as Init: self alone calls Reborn(), and self plus
			// a number calls Reborn(int).
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
				obj.Reborn();
				return 0;
			}
			else if (count == 2)
			{
				BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
				// Lua numbers arrive as double, and the cast truncates toward zero, so 2.9 becomes
				// 2 and -1.5 becomes -1.
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				obj.Reborn(arg0);
				return 0;
			}
			else
			{
				// Counts other than 1 or 2 fit no overload and become a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MapRegenaration.Reborn");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToogleTrash(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The flag must be a Lua boolean taken from slot 2, after self.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ToogleTrash(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToggleDoUpdateRoadCoroutine(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The toggle value comes from slot 2, like ToogleTrash.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ToggleDoUpdateRoadCoroutine(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapAtStar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The star value is truncated to an int the same way as Reborn's argument.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1;
			// The out parameter has no Lua equivalent, so its value is collected here and pushed
			// after the MapChild.
			BraveRix.Electric.MapChild o = obj.GetMapAtStar(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			// Returning 2 gives Lua two results, so a script writes local map, n =
			// obj:GetMapAtStar(s).
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapAtProcess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The process value is narrowed from double to float, so digits beyond single
			// precision are lost before the lookup.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1;
			BraveRix.Electric.MapChild o = obj.GetMapAtProcess(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			// Like GetMapAtStar, the out value becomes a second Lua result after the MapChild.
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapAtIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The index is truncated toward zero before the lookup, so 3.7 looks up 3.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			BraveRix.Electric.MapChild o = obj.GetMapAtIndex(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBestMapAtIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1;
			// The out value is filled by GetBestMapAtIndex and pushed as a second result, after
			// the MapChild.
			BraveRix.Electric.MapChild o = obj.GetBestMapAtIndex(arg0, out arg1);
			ToLua.Push(L, o);
			LuaDLL.lua_pushinteger(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// Only one value is returned here because GetEnd has no out parameter.
			BraveRix.Electric.MapChild o = obj.GetEnd();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeColorCheckpoint(IntPtr L)
	{
		try
		{
			// The count includes self. Two values call ChangeColorCheckpoint(int), and three add a
			// boolean for the two-argument overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				obj.ChangeColorCheckpoint(arg0);
				return 0;
			}
			else if (count == 3)
			{
				BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.ChangeColorCheckpoint(arg0, arg1);
				return 0;
			}
			else
			{
				// A call with no checkpoint index, or with more than two arguments, ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MapRegenaration.ChangeColorCheckpoint");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStarByProcess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// Narrowed to float as in GetMapAtProcess. The int result is pushed as a Lua integer.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.GetStarByProcess(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTotalActionCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// The count is computed by the C# method and passed to Lua unchanged.
			System.Int32 o = obj.GetTotalActionCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRemainingActionCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)ToLua.CheckObject<BraveRix.Electric.MapRegenaration>(L, 1);
			// Like GetTotalActionCount, this needs only self and returns a single integer.
			System.Int32 o = obj.GetRemainingActionCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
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
			// ToObject does no type check. A Lua value that is not a Unity object makes this cast
			// throw, which becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == operator is used, so a destroyed Unity object compares equal to null even
			// though the C# reference still exists.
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
	static int get_midiDuration(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever self resolved to, together
		// with a nil-index message, to the error handler.
		object o = null;

		try
		{
			// Unlike the methods above, field accessors fetch self with ToObject and no type
			// check. A nil self gives null, so the field read throws; a wrong type throws at the
			// cast.
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Single ret = obj.midiDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index midiDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_midiDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// For setters, slot 1 is the object being assigned to and slot 2 holds the new value.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.midiDuration = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index midiDuration on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mapPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			BraveRix.Electric.MapPrefab ret = obj.mapPrefab;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mapPrefab on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mapPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// CheckObject checks that the assigned value is a MapPrefab before it is stored.
			BraveRix.Electric.MapPrefab arg0 = (BraveRix.Electric.MapPrefab)ToLua.CheckObject<BraveRix.Electric.MapPrefab>(L, 2);
			obj.mapPrefab = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mapPrefab on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_defaultCheckpointColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// Color is a struct, so Lua receives a value rather than a link to the field. Changing
			// its components in Lua leaves the field as it was until the value is assigned back
			// through the setter.
			UnityEngine.Color ret = obj.defaultCheckpointColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultCheckpointColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_defaultCheckpointColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// StackTraits<Color>.Check converts the Lua-side color in slot 2 back into a
			// UnityEngine.Color.
			UnityEngine.Color arg0 = StackTraits<UnityEngine.Color>.Check(L, 2);
			obj.defaultCheckpointColor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultCheckpointColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_doneCheckpointColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			UnityEngine.Color ret = obj.doneCheckpointColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index doneCheckpointColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_doneCheckpointColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// Uses the same Color conversion as defaultCheckpointColor.
			UnityEngine.Color arg0 = StackTraits<UnityEngine.Color>.Check(L, 2);
			obj.doneCheckpointColor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index doneCheckpointColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_realCheckpointProcess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Collections.Generic.List<System.Single> ret = obj.realCheckpointProcess;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index realCheckpointProcess on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_realCheckpointProcess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Collections.Generic.List<System.Single> arg0 = (System.Collections.Generic.List<System.Single>)ToLua.CheckObject<System.Collections.Generic.List<System.Single>>(L, 2);
			// The whole list reference is replaced; nothing is merged into the previous list.
			obj.realCheckpointProcess = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index realCheckpointProcess on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_player(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			BraveRix.Electric.PlayerController ret = obj.player;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index player on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_player(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// The assigned value must be a PlayerController, or the check raises a Lua error
			// before the field changes.
			BraveRix.Electric.PlayerController arg0 = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 2);
			obj.player = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index player on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mapCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Collections.Generic.List<BraveRix.Electric.PlayerState> ret = obj.mapCode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mapCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mapCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// Only a wrapped List<PlayerState> is accepted, and it replaces the existing list as a
			// whole.
			System.Collections.Generic.List<BraveRix.Electric.PlayerState> arg0 = (System.Collections.Generic.List<BraveRix.Electric.PlayerState>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.PlayerState>>(L, 2);
			obj.mapCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mapCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playerActionQueue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Collections.Generic.Queue<BraveRix.Electric.PlayerState> ret = obj.playerActionQueue;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerActionQueue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playerActionQueue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Collections.Generic.Queue<BraveRix.Electric.PlayerState> arg0 = (System.Collections.Generic.Queue<BraveRix.Electric.PlayerState>)ToLua.CheckObject<System.Collections.Generic.Queue<BraveRix.Electric.PlayerState>>(L, 2);
			// The queue field is replaced as a whole by the queue passed from Lua.
			obj.playerActionQueue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerActionQueue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scaleCanBeReborn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Int32 ret = obj.scaleCanBeReborn;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleCanBeReborn on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scaleCanBeReborn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// Truncated toward zero before storing, so assigning 1.9 stores 1.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.scaleCanBeReborn = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleCanBeReborn on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isLoading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			System.Boolean ret = obj.isLoading;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoading on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isLoading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MapRegenaration obj = (BraveRix.Electric.MapRegenaration)o;
			// Only a Lua boolean is accepted for isLoading.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isLoading = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoading on a nil value");
		}
	}
}
