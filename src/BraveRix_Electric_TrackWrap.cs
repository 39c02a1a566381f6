/*
 * Binds the electric track type to Lua. Register declares a constructor, a string conversion and
 * four read-write fields: index, id, level and speed. Each field has a getter and a setter
 * callback that work on the track in Lua stack slot 1. Getters push one value and return 1,
 * setters read slot 2, assign and return 0, and any exception is handed to toluaL_exception, whose
 * result goes back to Lua.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_TrackWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class that the RegFunction and RegVar calls fill and EndClass
		// closes it, so every registration must sit between them; the RegVar strings are the names
		// Lua code indexes.
		L.BeginClass(typeof(BraveRix.Electric.Track), typeof(System.Object));
		L.RegFunction("New", _CreateBraveRix_Electric_Track);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("index", get_index, set_index);
		L.RegVar("id", get_id, set_id);
		L.RegVar("level", get_level, set_level);
		L.RegVar("speed", get_speed, set_speed);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBraveRix_Electric_Track(IntPtr L)
	{
		try
		{
			// With 0 expected arguments, only Track.New() with nothing passed gets past this
			// check.
			ToLua.CheckArgsCount(L, 0);
			BraveRix.Electric.Track obj = new BraveRix.Electric.Track();
			ToLua.PushObject(L, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_index(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds another type the cast throws, and a null o throws on the field read;
			// both land in the catch, which is given o along with the nil-index message.
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			System.Int32 ret = obj.index;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index index on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_index(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			// luaL_checknumber raises a Lua error for a non-number in slot 2; the double is then
			// truncated toward zero, so 3.7 stores index 3 and -3.7 stores -3.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.index = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index index on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			System.String ret = obj.id;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			// Slot 2 is the first value after the track itself, so in track.id = "a" the string
			// "a" is read here.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			System.Int32 ret = obj.level;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.level = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			// The float is pushed as a Lua number, which is a double, so it widens without loss:
			// 2.5f arrives as 2.5.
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
			BraveRix.Electric.Track obj = (BraveRix.Electric.Track)o;
			// The double from Lua narrows to float here and rounds, so 1.1 is stored as about
			// 1.10000002.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}
}
