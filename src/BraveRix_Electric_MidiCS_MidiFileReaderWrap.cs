/*
 * Exposes a static Lua library, MidiFileReader, whose two functions each take one argument, a
 * Stream or a byte array. Each parses that argument via MidiFileReader and returns the resulting
 * MidiFile to Lua.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_MidiCS_MidiFileReaderWrap
{
	public static void Register(LuaState L)
	{
		// Begin and End must bracket the registrations, and no instance class is created, so Lua
		// calls these as plain library functions.
		L.BeginStaticLibs("MidiFileReader");
		L.RegFunction("FromStream", FromStream);
		L.RegFunction("FromBytes", FromBytes);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FromStream(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.IO.Stream arg0 = (System.IO.Stream)ToLua.CheckObject<System.IO.Stream>(L, 1);
			BraveRix.Electric.MidiCS.MidiFile o = BraveRix.Electric.MidiCS.MidiFileReader.FromStream(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FromBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Byte[] arg0 = (System.Byte[])ToLua.CheckObject<System.Byte[]>(L, 1);
			BraveRix.Electric.MidiCS.MidiFile o = BraveRix.Electric.MidiCS.MidiFileReader.FromBytes(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
