/*
 * Exposes the base BraveRix.NetServices to Lua: constructors chosen by argument count,
 * ConnectServer, DisconnectServer, ThrowException, SendEmptyPacket, the OnReceivePacket callback,
 * the netClient field, and the OnConnect and OnDisconnect events. Method callbacks check the exact
 * Lua argument count and the receiver type before calling through. Field accessors read the
 * receiver with ToObject and rely on their catch block when it is nil. The two events cannot be
 * read as values: their getters return a fresh EventObject, and their setters only add or remove a
 * handler carried by such an object.
 */
using System;
using LuaInterface;



/// <summary>
/// Binds the base BraveRix.NetServices: connection control, packet sending, the raw receive
/// callback, the client and the connect and disconnect events.
/// </summary>
public class BraveRix_NetServicesWrap
{
	public static void Register(LuaState L)
	{
		// NetServices is registered with System.Object as its base, and the LuaNetServices wrap
		// names this class as its own base.
		L.BeginClass(typeof(BraveRix.NetServices), typeof(System.Object));
		L.RegFunction("ConnectServer", ConnectServer);
		L.RegFunction("DisconnectServer", DisconnectServer);
		L.RegFunction("ThrowException", ThrowException);
		L.RegFunction("SendEmptyPacket", SendEmptyPacket);
		L.RegFunction("New", _CreateBraveRix_NetServices);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnReceivePacket", get_OnReceivePacket, set_OnReceivePacket);
		L.RegVar("netClient", get_netClient, set_netClient);
		L.RegVar("OnConnect", get_OnConnect, set_OnConnect);
		L.RegVar("OnDisconnect", get_OnDisconnect, set_OnDisconnect);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBraveRix_NetServices(IntPtr L)
	{
		try
		{
			// Argument count picks the constructor as in the LuaNetServices wrap: 0, 1 (string), 2
			// (string and observer) or 4 (adding two UInt16 values), and any other count raises a
			// Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				BraveRix.NetServices obj = new BraveRix.NetServices();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				BraveRix.NetServices obj = new BraveRix.NetServices(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				BraveRix.INetServicesObserver arg1 = (BraveRix.INetServicesObserver)ToLua.CheckObject<BraveRix.INetServicesObserver>(L, 2);
				BraveRix.NetServices obj = new BraveRix.NetServices(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				BraveRix.INetServicesObserver arg1 = (BraveRix.INetServicesObserver)ToLua.CheckObject<BraveRix.INetServicesObserver>(L, 2);
				System.UInt16 arg2 = (System.UInt16)LuaDLL.luaL_checknumber(L, 3);
				System.UInt16 arg3 = (System.UInt16)LuaDLL.luaL_checknumber(L, 4);
				BraveRix.NetServices obj = new BraveRix.NetServices(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BraveRix.NetServices.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConnectServer(IntPtr L)
	{
		try
		{
			// Three slots are checked: the instance, a string and a number cast to Int32, so a
			// value of 8080.9 reaches ConnectServer as 8080.
			ToLua.CheckArgsCount(L, 3);
			BraveRix.NetServices obj = (BraveRix.NetServices)ToLua.CheckObject<BraveRix.NetServices>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ConnectServer(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisconnectServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.NetServices obj = (BraveRix.NetServices)ToLua.CheckObject<BraveRix.NetServices>(L, 1);
			obj.DisconnectServer();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ThrowException(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.NetServices obj = (BraveRix.NetServices)ToLua.CheckObject<BraveRix.NetServices>(L, 1);
			// The second argument is checked as a number and truncated to Int32 before the call.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ThrowException(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendEmptyPacket(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.NetServices obj = (BraveRix.NetServices)ToLua.CheckObject<BraveRix.NetServices>(L, 1);
			// Only a message id is passed, truncated to UInt16, and no payload argument is taken.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			obj.SendEmptyPacket(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnReceivePacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.NetServices obj = (BraveRix.NetServices)o;
			System.Action<BraveRix.NetCmdPack> ret = obj.OnReceivePacket;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnReceivePacket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_netClient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.NetServices obj = (BraveRix.NetServices)o;
			BraveRix.NetClient ret = obj.netClient;
			// PushObject hands Lua the NetClient object itself rather than a converted value.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index netClient on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnConnect(IntPtr L)
	{
		// The getter ignores the receiver and returns a new EventObject typed Action<Int32> with
		// no handlers, so reading OnConnect never exposes the current subscribers.
		ToLua.Push(L, new EventObject(typeof(System.Action<System.Int32>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDisconnect(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Action<System.Int32>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnReceivePacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.NetServices obj = (BraveRix.NetServices)o;
			System.Action<BraveRix.NetCmdPack> arg0 = (System.Action<BraveRix.NetCmdPack>)ToLua.CheckDelegate<System.Action<BraveRix.NetCmdPack>>(L, 2);
			// Assignment replaces the stored callback, unlike the event setters, which only add or
			// remove one handler.
			obj.OnReceivePacket = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnReceivePacket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_netClient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.NetServices obj = (BraveRix.NetServices)o;
			// CheckObject<NetClient> rejects a slot-2 value of another type with a Lua error
			// before the field changes.
			BraveRix.NetClient arg0 = (BraveRix.NetClient)ToLua.CheckObject<BraveRix.NetClient>(L, 2);
			obj.netClient = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index netClient on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnConnect(IntPtr L)
	{
		try
		{
			// Unlike the field setters, this event setter checks the receiver through CheckObject
			// with the NetServices type rather than a bare ToObject.
			BraveRix.NetServices obj = (BraveRix.NetServices)ToLua.CheckObject(L, 1, typeof(BraveRix.NetServices));
			EventObject arg0=null;
			// Only userdata is accepted as the right-hand value, so a plain Lua function or nil is
			// rejected with the error below, and a script cannot replace the whole handler list by
			// assignment.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
			arg0 =(EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
			return LuaDLL.luaL_throw(L, "The event 'BraveRix.NetServices.OnConnect' can only appear on the left hand side of += or -= when used outside of the type 'BraveRix.NetServices'");
			}
			// Add subscribes and Sub unsubscribes the delegate held in func; any other op leaves
			// the event unchanged and still returns 0 results.
			if (arg0.op == EventOp.Add)
			{
			System.Action<System.Int32> fn = (System.Action<System.Int32>)arg0.func;
			obj.OnConnect += fn; 			}
			else if (arg0.op == EventOp.Sub)
			{
			System.Action<System.Int32> fn = (System.Action<System.Int32>)arg0.func;
			obj.OnConnect -= fn; 			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDisconnect(IntPtr L)
	{
		try
		{
			BraveRix.NetServices obj = (BraveRix.NetServices)ToLua.CheckObject(L, 1, typeof(BraveRix.NetServices));
			EventObject arg0=null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
			arg0 =(EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
			return LuaDLL.luaL_throw(L, "The event 'BraveRix.NetServices.OnDisconnect' can only appear on the left hand side of += or -= when used outside of the type 'BraveRix.NetServices'");
			}
			// OnDisconnect follows the same add and remove protocol as OnConnect.
			if (arg0.op == EventOp.Add)
			{
			System.Action<System.Int32> fn = (System.Action<System.Int32>)arg0.func;
			obj.OnDisconnect += fn; 			}
			else if (arg0.op == EventOp.Sub)
			{
			System.Action<System.Int32> fn = (System.Action<System.Int32>)arg0.func;
			obj.OnDisconnect -= fn; 			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
