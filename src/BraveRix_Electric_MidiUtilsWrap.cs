/*
 * Binds the MidiUtils helpers to Lua: a parameterless constructor plus static functions that
 * convert between note data lists, MIDI tracks, tick counts and files. Each overloaded function
 * picks a C# overload purely by how many arguments are on the Lua stack. It converts each slot
 * with a ToLua checker that raises a Lua error on a type mismatch, then calls MidiUtils and pushes
 * at most one result. Counts outside the listed ones raise an "invalid arguments" error, and any
 * C# exception thrown by the call is turned into a Lua error.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_MidiUtilsWrap
{
	public static void Register(LuaState L)
	{
		// Registering New lets Lua construct instances; every other function here is static and
		// needs no receiver.
		L.BeginClass(typeof(BraveRix.Electric.MidiUtils), typeof(System.Object));
		L.RegFunction("NoteDataToFileMidi", NoteDataToFileMidi);
		L.RegFunction("ConvertToNoteDatas", ConvertToNoteDatas);
		L.RegFunction("NoteDataToMidiTrack", NoteDataToMidiTrack);
		L.RegFunction("TicksToSeconds", TicksToSeconds);
		L.RegFunction("MidiToNoteData", MidiToNoteData);
		L.RegFunction("MidiAnalysis", MidiAnalysis);
		L.RegFunction("New", _CreateBraveRix_Electric_MidiUtils);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBraveRix_Electric_MidiUtils(IntPtr L)
	{
		try
		{
			// New accepts no arguments; passing any makes CheckArgsCount raise a Lua error.
			ToLua.CheckArgsCount(L, 0);
			BraveRix.Electric.MidiUtils obj = new BraveRix.Electric.MidiUtils();
			ToLua.PushObject(L, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NoteDataToFileMidi(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, and only that count is compared. A call
			// with three arguments of the wrong types therefore errors inside the three-argument
			// branch rather than trying another overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// The first argument must convert to an Action<bool> delegate; it is handed
				// straight to NoteDataToFileMidi, which returns nothing to Lua.
				System.Action<System.Boolean> arg0 = (System.Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> arg2 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 3);
				BraveRix.Electric.MidiUtils.NoteDataToFileMidi(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				System.Action<System.Boolean> arg0 = (System.Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> arg2 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 3);
				// The number is truncated toward zero when cast to UInt16, so 96.5 becomes 96.
				System.UInt16 arg3 = (System.UInt16)LuaDLL.luaL_checknumber(L, 4);
				BraveRix.Electric.MidiUtils.NoteDataToFileMidi(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				System.Action<System.Boolean> arg0 = (System.Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> arg2 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 3);
				System.UInt16 arg3 = (System.UInt16)LuaDLL.luaL_checknumber(L, 4);
				// The same truncation applies here into UInt32; the branches differ only by
				// appending this fifth value.
				System.UInt32 arg4 = (System.UInt32)LuaDLL.luaL_checknumber(L, 5);
				BraveRix.Electric.MidiUtils.NoteDataToFileMidi(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Reached for 0, 1, 2, or 6 or more arguments.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MidiUtils.NoteDataToFileMidi");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConvertToNoteDatas(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Converts slot 1 into an array of float lists; if that fails, a Lua error is
				// raised before ConvertToNoteDatas runs.
				System.Collections.Generic.List<System.Single>[] arg0 = ToLua.CheckObjectArray<System.Collections.Generic.List<System.Single>>(L, 1);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> o = BraveRix.Electric.MidiUtils.ConvertToNoteDatas(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Collections.Generic.List<System.Single>[] arg0 = ToLua.CheckObjectArray<System.Collections.Generic.List<System.Single>>(L, 1);
				// The optional second value is narrowed from double to float, so precision beyond
				// about seven significant digits is lost.
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> o = BraveRix.Electric.MidiUtils.ConvertToNoteDatas(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MidiUtils.ConvertToNoteDatas");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NoteDataToMidiTrack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One to three arguments map onto overloads that take the note list alone, then add a
			// UInt16, then a UInt32, each appended in order.
			if (count == 1)
			{
				System.Collections.Generic.List<BraveRix.Electric.NoteData> arg0 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 1);
				// The returned MidiTrack is pushed as a userdata object that Lua can pass back to
				// MidiToNoteData or MidiAnalysis.
				BraveRix.Electric.MidiCS.MidiTrack o = BraveRix.Electric.MidiUtils.NoteDataToMidiTrack(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Collections.Generic.List<BraveRix.Electric.NoteData> arg0 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 1);
				System.UInt16 arg1 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
				BraveRix.Electric.MidiCS.MidiTrack o = BraveRix.Electric.MidiUtils.NoteDataToMidiTrack(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Collections.Generic.List<BraveRix.Electric.NoteData> arg0 = (System.Collections.Generic.List<BraveRix.Electric.NoteData>)ToLua.CheckObject<System.Collections.Generic.List<BraveRix.Electric.NoteData>>(L, 1);
				System.UInt16 arg1 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
				System.UInt32 arg2 = (System.UInt32)LuaDLL.luaL_checknumber(L, 3);
				BraveRix.Electric.MidiCS.MidiTrack o = BraveRix.Electric.MidiUtils.NoteDataToMidiTrack(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MidiUtils.NoteDataToMidiTrack");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TicksToSeconds(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// All three leading values are narrowed to float before TicksToSeconds sees them,
				// and the float result is widened back to a Lua number.
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				System.Single o = BraveRix.Electric.MidiUtils.TicksToSeconds(arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				// The fourth value is cast to Int32, which truncates fractions, so 2.7 passes as
				// 2.
				System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
				System.Single o = BraveRix.Electric.MidiUtils.TicksToSeconds(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MidiUtils.TicksToSeconds");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MidiToNoteData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				BraveRix.Electric.MidiCS.MidiTrack arg0 = (BraveRix.Electric.MidiCS.MidiTrack)ToLua.CheckObject<BraveRix.Electric.MidiCS.MidiTrack>(L, 1);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> o = BraveRix.Electric.MidiUtils.MidiToNoteData(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				BraveRix.Electric.MidiCS.MidiTrack arg0 = (BraveRix.Electric.MidiCS.MidiTrack)ToLua.CheckObject<BraveRix.Electric.MidiCS.MidiTrack>(L, 1);
				// The optional second argument is read as a float array and forwarded along with
				// the track.
				System.Single[] arg1 = ToLua.CheckObjectArray<System.Single>(L, 2);
				System.Collections.Generic.List<BraveRix.Electric.NoteData> o = BraveRix.Electric.MidiUtils.MidiToNoteData(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.MidiUtils.MidiToNoteData");
			}
		}
		catch (Exception e)
		{
			// Exceptions raised inside MidiUtils land here too, so Lua sees them as ordinary
			// errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MidiAnalysis(IntPtr L)
	{
		try
		{
			// MidiAnalysis has a single overload, so an exact count of three is enforced instead
			// of branching.
			ToLua.CheckArgsCount(L, 3);
			System.String arg0 = ToLua.CheckString(L, 1);
			BraveRix.Electric.MidiCS.MidiTrack arg1 = (BraveRix.Electric.MidiCS.MidiTrack)ToLua.CheckObject<BraveRix.Electric.MidiCS.MidiTrack>(L, 2);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			System.String o = BraveRix.Electric.MidiUtils.MidiAnalysis(arg0, arg1, arg2);
			// Pushes the returned string as the one Lua result.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
