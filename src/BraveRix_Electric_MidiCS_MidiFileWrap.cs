/*
 * Binds MidiFile to Lua as a class whose three members, Format, Tracks and TicksPerQn, can be read
 * and written as Lua properties. Register links each name to a getter and setter pair. Each
 * accessor takes the MidiFile from stack slot 1, then reads or assigns the member, and reports
 * failures as Lua errors, including a nil receiver.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_MidiCS_MidiFileWrap
{
	public static void Register(LuaState L)
	{
		// Naming System.Object as the base means lookups not registered here continue into the
		// Object binding.
		L.BeginClass(typeof(BraveRix.Electric.MidiCS.MidiFile), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Format", get_Format, set_Format);
		L.RegVar("Tracks", get_Tracks, set_Tracks);
		L.RegVar("TicksPerQn", get_TicksPerQn, set_TicksPerQn);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Format(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on; while it is still null, the
		// supplied nil-index message describes the failure.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MidiCS.MidiFile obj = (BraveRix.Electric.MidiCS.MidiFile)o;
			BraveRix.Electric.MidiCS.MidiFormat ret = obj.Format;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Format on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Format(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MidiCS.MidiFile obj = (BraveRix.Electric.MidiCS.MidiFile)o;
			BraveRix.Electric.MidiCS.MidiFormat arg0 = (BraveRix.Electric.MidiCS.MidiFormat)ToLua.CheckObject(L, 2, typeof(BraveRix.Electric.MidiCS.MidiFormat));
			obj.Format = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Format on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Tracks(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MidiCS.MidiFile obj = (BraveRix.Electric.MidiCS.MidiFile)o;
			BraveRix.Electric.MidiCS.MidiTrack[] ret = obj.Tracks;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tracks on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Tracks(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MidiCS.MidiFile obj = (BraveRix.Electric.MidiCS.MidiFile)o;
			// Reads the Lua value as an array of MidiTrack; the assignment replaces the MidiFile's
			// array reference rather than merging into it.
			BraveRix.Electric.MidiCS.MidiTrack[] arg0 = ToLua.CheckObjectArray<BraveRix.Electric.MidiCS.MidiTrack>(L, 2);
			obj.Tracks = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tracks on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TicksPerQn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MidiCS.MidiFile obj = (BraveRix.Electric.MidiCS.MidiFile)o;
			System.UInt16 ret = obj.TicksPerQn;
			// A UInt16 widens losslessly into a Lua integer, so values from 0 to 65535 come back
			// unchanged.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TicksPerQn on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TicksPerQn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.MidiCS.MidiFile obj = (BraveRix.Electric.MidiCS.MidiFile)o;
			// luaL_checknumber yields a double that the cast truncates toward zero, so 480.9
			// stores 480; a non-number raises a Lua error before the field changes.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			obj.TicksPerQn = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TicksPerQn on a nil value");
		}
	}
}
