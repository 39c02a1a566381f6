/*
 * Exposes BraveRix.LuaNetCmdPack to Lua as a class with a zero-argument New and the read/write
 * fields msgID, msgPack and tick. Register must run on a LuaState before scripts use the class,
 * and it maps each Lua name to a static callback here. Each callback takes its receiver from Lua
 * stack slot 1, and setters take the new value from slot 2. Every callback returns the count of
 * values it pushed and turns a thrown .NET exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;



/// <summary>
/// Binds BraveRix.LuaNetCmdPack to Lua so scripts can build and read packets with a message id, a
/// byte payload and a tick.
/// </summary>
public class BraveRix_LuaNetCmdPackWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered between BeginClass and EndClass becomes a member of the
		// LuaNetCmdPack class table, with System.Object given as its base type.
		L.BeginClass(typeof(BraveRix.LuaNetCmdPack), typeof(System.Object));
		L.RegFunction("New", _CreateBraveRix_LuaNetCmdPack);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("msgID", get_msgID, set_msgID);
		L.RegVar("msgPack", get_msgPack, set_msgPack);
		L.RegVar("tick", get_tick, set_tick);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBraveRix_LuaNetCmdPack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the no-argument form is bound, so calling New with any argument raises a Lua
			// error instead of building a packet.
			if (count == 0)
			{
				BraveRix.LuaNetCmdPack obj = new BraveRix.LuaNetCmdPack();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BraveRix.LuaNetCmdPack.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_msgID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetCmdPack obj = (BraveRix.LuaNetCmdPack)o;
			System.UInt16 ret = obj.msgID;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When slot 1 is nil, o stays null, the cast gives null and reading msgID throws; o
			// and this text go to toluaL_exception for the report.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_msgPack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetCmdPack obj = (BraveRix.LuaNetCmdPack)o;
			LuaInterface.LuaByteBuffer ret = obj.msgPack;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgPack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetCmdPack obj = (BraveRix.LuaNetCmdPack)o;
			System.UInt32 ret = obj.tick;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_msgID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetCmdPack obj = (BraveRix.LuaNetCmdPack)o;
			// luaL_checknumber raises a Lua error for a non-number, and the double is then cast to
			// UInt16, dropping any fraction, so 7.9 stores 7.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			obj.msgID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_msgPack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetCmdPack obj = (BraveRix.LuaNetCmdPack)o;
			// The payload from slot 2 is wrapped in a fresh LuaByteBuffer before it replaces
			// msgPack.
			LuaInterface.LuaByteBuffer arg0 = new LuaInterface.LuaByteBuffer(ToLua.CheckByteBuffer(L, 2));
			obj.msgPack = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgPack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetCmdPack obj = (BraveRix.LuaNetCmdPack)o;
			System.UInt32 arg0 = (System.UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj.tick = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}
}
