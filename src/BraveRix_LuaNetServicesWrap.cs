/*
 * Exposes BraveRix.LuaNetServices to Lua, registered with BraveRix.NetServices as its base type.
 * It adds a send-queue length query, SendLuaPacket taking a message id and a byte buffer, and two
 * replaceable callbacks that receive LuaNetCmdPack values. New is overloaded by argument count and
 * forwards to the matching constructor. Register must run on the LuaState first, each callback
 * returns the count of values it pushes, and exceptions become Lua errors through
 * toluaL_exception.
 */
using System;
using LuaInterface;



/// <summary>
/// Binds BraveRix.LuaNetServices, a NetServices variant whose packet callbacks take LuaNetCmdPack.
/// </summary>
public class BraveRix_LuaNetServicesWrap
{
	public static void Register(LuaState L)
	{
		// Methods such as ConnectServer are not registered again here; NetServices is named as the
		// base, and its own wrap binds them.
		L.BeginClass(typeof(BraveRix.LuaNetServices), typeof(BraveRix.NetServices));
		L.RegFunction("GetSendDataQueueCount", GetSendDataQueueCount);
		L.RegFunction("SendLuaPacket", SendLuaPacket);
		L.RegFunction("New", _CreateBraveRix_LuaNetServices);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnLuaReceivePacket", get_OnLuaReceivePacket, set_OnLuaReceivePacket);
		L.RegVar("OnLuaDispatchPacket", get_OnLuaDispatchPacket, set_OnLuaDispatchPacket);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBraveRix_LuaNetServices(IntPtr L)
	{
		try
		{
			// The Lua argument count picks the constructor: 0 for defaults, 1 for a string, 2
			// adding an INetServicesObserver, and 4 adding two UInt16 numbers; 3 or more than 4
			// arguments fall through to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				BraveRix.LuaNetServices obj = new BraveRix.LuaNetServices();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				BraveRix.LuaNetServices obj = new BraveRix.LuaNetServices(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				// CheckObject rejects a slot-2 value of the wrong type with a Lua error before any
				// constructor runs.
				BraveRix.INetServicesObserver arg1 = (BraveRix.INetServicesObserver)ToLua.CheckObject<BraveRix.INetServicesObserver>(L, 2);
				BraveRix.LuaNetServices obj = new BraveRix.LuaNetServices(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				BraveRix.INetServicesObserver arg1 = (BraveRix.INetServicesObserver)ToLua.CheckObject<BraveRix.INetServicesObserver>(L, 2);
				// Both trailing numbers are checked as Lua numbers and cast to UInt16, so a
				// fractional value such as 30.5 arrives as 30.
				System.UInt16 arg2 = (System.UInt16)LuaDLL.luaL_checknumber(L, 3);
				System.UInt16 arg3 = (System.UInt16)LuaDLL.luaL_checknumber(L, 4);
				BraveRix.LuaNetServices obj = new BraveRix.LuaNetServices(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BraveRix.LuaNetServices.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSendDataQueueCount(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance itself, is required, so Lua calls this with colon
			// syntax as svc:GetSendDataQueueCount().
			ToLua.CheckArgsCount(L, 1);
			BraveRix.LuaNetServices obj = (BraveRix.LuaNetServices)ToLua.CheckObject<BraveRix.LuaNetServices>(L, 1);
			System.Int32 o = obj.GetSendDataQueueCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendLuaPacket(IntPtr L)
	{
		try
		{
			// Three slots are required: the instance, a message id cast to UInt16, and a byte
			// buffer from slot 3, which is wrapped in a new LuaByteBuffer before SendLuaPacket
			// receives it.
			ToLua.CheckArgsCount(L, 3);
			BraveRix.LuaNetServices obj = (BraveRix.LuaNetServices)ToLua.CheckObject<BraveRix.LuaNetServices>(L, 1);
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			LuaInterface.LuaByteBuffer arg1 = new LuaInterface.LuaByteBuffer(ToLua.CheckByteBuffer(L, 3));
			obj.SendLuaPacket(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLuaReceivePacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetServices obj = (BraveRix.LuaNetServices)o;
			System.Action<BraveRix.LuaNetCmdPack> ret = obj.OnLuaReceivePacket;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// A nil receiver leaves o null, so the field read throws, and this message is reported
			// with it.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaReceivePacket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLuaDispatchPacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetServices obj = (BraveRix.LuaNetServices)o;
			System.Action<BraveRix.LuaNetCmdPack> ret = obj.OnLuaDispatchPacket;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaDispatchPacket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnLuaReceivePacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetServices obj = (BraveRix.LuaNetServices)o;
			// CheckDelegate converts the slot-2 value to an Action<LuaNetCmdPack>, and the plain
			// assignment replaces any previous callback, unlike the += and -= handling of
			// OnConnect in the NetServices wrap.
			System.Action<BraveRix.LuaNetCmdPack> arg0 = (System.Action<BraveRix.LuaNetCmdPack>)ToLua.CheckDelegate<System.Action<BraveRix.LuaNetCmdPack>>(L, 2);
			obj.OnLuaReceivePacket = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaReceivePacket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnLuaDispatchPacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.LuaNetServices obj = (BraveRix.LuaNetServices)o;
			System.Action<BraveRix.LuaNetCmdPack> arg0 = (System.Action<BraveRix.LuaNetCmdPack>)ToLua.CheckDelegate<System.Action<BraveRix.LuaNetCmdPack>>(L, 2);
			obj.OnLuaDispatchPacket = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaDispatchPacket on a nil value");
		}
	}
}
