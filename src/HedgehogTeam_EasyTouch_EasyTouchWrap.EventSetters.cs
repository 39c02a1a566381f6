/*
 * Lets Lua scripts subscribe to and unsubscribe from the static EasyTouch events through tolua
 * callbacks. Each set_On_ callback reads an EventObject from Lua stack slot 2, casts its func to
 * that event's handler delegate, and adds or removes it according to its op. Each
 * HedgehogTeam_EasyTouch_EasyTouch_ callback wraps a Lua function, optionally paired with a Lua
 * table, into one of those handler delegates and pushes it back to Lua. A Lua caller therefore
 * gets a delegate from a factory, passes it to a setter to subscribe, and passes the same delegate
 * again to unsubscribe. The only shared state is the set of static event lists on EasyTouch, and
 * every callback turns exceptions into Lua errors.
 */
using System;
using HedgehogTeam.EasyTouch;
using LuaInterface;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// Static callback that native Lua code calls. The MonoPInvokeCallback attribute lets an
	/// ahead-of-time compiled build hand this method to native code as a function pointer, which is
	/// why it is static and takes only the raw Lua state. The int it returns is the number of
	/// values it leaves for Lua. On success that is 0, so the Lua expression that triggered it gets
	/// nothing back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Cancel2Fingers(IntPtr L)
	{
		int result;
		try
		{
			// Stays null outside the userdata branch, but that branch is the only path that
			// reaches the field reads below, because the else branch returns first.
			EventObject eventObject = null;
			// Slot 1 is never read, so only slot 2 decides what happens. A plain Lua function,
			// number, string or nil in slot 2 is treated as misuse of the event and rejected with
			// the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// If the userdata wraps some other CLR object, the cast throws
				// InvalidCastException. That exception lands in the catch and reaches Lua as an
				// error. If the userdata resolves to null, reading op below throws
				// NullReferenceException into the same catch.
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// The message is handed to Lua as an error, and whatever luaL_throw returns is
				// passed straight back instead of 0. No subscription changes on this path.
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Cancel2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// Only Add and Sub are acted on. An EventObject with any other op passes both tests,
			// changes nothing, and the method still returns 0.
			if (eventObject.op == EventOp.Add)
			{
				// func must hold exactly a Cancel2FingersHandler, such as the delegate
				// HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler pushes. A delegate of any
				// other handler type fails the cast, even one with the same parameters. A null
				// func casts to null without error.
				EasyTouch.Cancel2FingersHandler handler = (EasyTouch.Cancel2FingersHandler)eventObject.func;
				// The event is static, so this subscription applies to the whole program. It keeps
				// the delegate, and whatever the delegate refers to, alive until a Sub call
				// removes it.
				EasyTouch.On_Cancel2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.Cancel2FingersHandler handler = (EasyTouch.Cancel2FingersHandler)eventObject.func;
				// Removal is matched by delegate equality, so Lua should pass the delegate it used
				// for Add. With standard delegate removal, a delegate that was never added leaves
				// the list unchanged.
				EasyTouch.On_Cancel2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts any exception into a Lua error so it does not unwind
			// through native Lua frames. This covers bad casts, a null eventObject, and anything
			// thrown by the event accessors. Its return value replaces the 0.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes a TouchStartHandler on the static On_TouchStart event, following the same
	/// steps as set_On_Cancel2Fingers. With standard delegate combining, adding the same delegate
	/// twice subscribes it twice. One Sub then removes only one copy, so the handler still runs
	/// once per raise.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchStart(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			// A nonzero result means slot 2 holds userdata of either kind. Any other Lua type
			// takes the error branch before any cast is attempted.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The delegate must be a TouchStartHandler. The matching factory,
				// HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler, builds one from a Lua
				// function.
				EasyTouch.TouchStartHandler handler = (EasyTouch.TouchStartHandler)eventObject.func;
				EasyTouch.On_TouchStart += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TouchStartHandler handler = (EasyTouch.TouchStartHandler)eventObject.func;
				EasyTouch.On_TouchStart -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for the static On_TouchDown event. An Add op subscribes the TouchDownHandler found in
	/// the event object, a Sub op unsubscribes it, and on success the method returns 0 values to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchDown(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// Add and Sub are compared in turn. Because the branches are exclusive, one call
			// changes the subscription list at most once.
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.TouchDownHandler handler = (EasyTouch.TouchDownHandler)eventObject.func;
				EasyTouch.On_TouchDown += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TouchDownHandler handler = (EasyTouch.TouchDownHandler)eventObject.func;
				// If the delegate is absent from the list, standard removal leaves On_TouchDown
				// unchanged and the method still returns 0. Lua gets no sign that nothing was
				// removed.
				EasyTouch.On_TouchDown -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes a TouchUpHandler on On_TouchUp. The error text below names the
	/// event, so Lua sees which event was misused when slot 2 is not userdata.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchUp(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// Reading op on a null eventObject throws here, and the catch reports it to Lua.
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.TouchUpHandler handler = (EasyTouch.TouchUpHandler)eventObject.func;
				EasyTouch.On_TouchUp += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TouchUpHandler handler = (EasyTouch.TouchUpHandler)eventObject.func;
				EasyTouch.On_TouchUp -= handler;
			}
			// A return of 0 means no values were pushed onto the Lua stack.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles add and remove for On_SimpleTap. The EventObject in slot 2 supplies both the
	/// operation and the SimpleTapHandler delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SimpleTap(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// A failed cast here is caught below, and the event list is not touched because
				// the += line never runs.
				EasyTouch.SimpleTapHandler handler = (EasyTouch.SimpleTapHandler)eventObject.func;
				EasyTouch.On_SimpleTap += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SimpleTapHandler handler = (EasyTouch.SimpleTapHandler)eventObject.func;
				EasyTouch.On_SimpleTap -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes a DoubleTapHandler on the static On_DoubleTap event. Because the event is
	/// shared, a handler added from one Lua script stays subscribed until a Sub call made with an
	/// equal delegate removes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DoubleTap(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The expected type is DoubleTapHandler, not SimpleTapHandler. Passing the
				// delegate from the wrong factory throws and becomes a Lua error.
				EasyTouch.DoubleTapHandler handler = (EasyTouch.DoubleTapHandler)eventObject.func;
				EasyTouch.On_DoubleTap += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DoubleTapHandler handler = (EasyTouch.DoubleTapHandler)eventObject.func;
				EasyTouch.On_DoubleTap -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_LongTapStart. It takes an EventObject from slot 2 and applies its
	/// LongTapStartHandler with += or -=.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTapStart(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			// A nonzero check result is the only condition tested. The kind of userdata is left to
			// the cast below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// A null func casts without error, and with standard delegate combining adding
				// null leaves On_LongTapStart unchanged.
				EasyTouch.LongTapStartHandler handler = (EasyTouch.LongTapStartHandler)eventObject.func;
				EasyTouch.On_LongTapStart += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.LongTapStartHandler handler = (EasyTouch.LongTapStartHandler)eventObject.func;
				EasyTouch.On_LongTapStart -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes a LongTapHandler on On_LongTap. Failures at any step, from the
	/// userdata cast to the event accessors, become Lua errors through the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTap(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTap' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// An op that is neither Add nor Sub is ignored silently and the method returns 0.
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.LongTapHandler handler = (EasyTouch.LongTapHandler)eventObject.func;
				EasyTouch.On_LongTap += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.LongTapHandler handler = (EasyTouch.LongTapHandler)eventObject.func;
				EasyTouch.On_LongTap -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles On_LongTapEnd. The Add branch appends the LongTapEndHandler, the Sub branch removes
	/// an equal one, and on success 0 is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTapEnd(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// The non-userdata path returns the result of luaL_throw without reaching the
				// catch, so it is the one failure that does not go through toluaL_exception.
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.LongTapEndHandler handler = (EasyTouch.LongTapEndHandler)eventObject.func;
				EasyTouch.On_LongTapEnd += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.LongTapEndHandler handler = (EasyTouch.LongTapEndHandler)eventObject.func;
				EasyTouch.On_LongTapEnd -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Add and remove for On_DragStart using a DragStartHandler taken from the EventObject's func.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DragStart(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The handler type must match On_DragStart's delegate type exactly. A DragHandler
				// or DragEndHandler fails the cast even though the event names are related.
				EasyTouch.DragStartHandler handler = (EasyTouch.DragStartHandler)eventObject.func;
				EasyTouch.On_DragStart += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DragStartHandler handler = (EasyTouch.DragStartHandler)eventObject.func;
				EasyTouch.On_DragStart -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_Drag. Slot 2 must be userdata wrapping an EventObject, and its op picks
	/// between += and -=.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Drag(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Drag' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The static subscription stays in place until an explicit Sub. It is not removed
				// automatically when the Lua side drops its reference.
				EasyTouch.DragHandler handler = (EasyTouch.DragHandler)eventObject.func;
				EasyTouch.On_Drag += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DragHandler handler = (EasyTouch.DragHandler)eventObject.func;
				EasyTouch.On_Drag -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes a DragEndHandler on On_DragEnd, using the same userdata check,
	/// cast and exception path as the other setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DragEnd(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.DragEndHandler handler = (EasyTouch.DragEndHandler)eventObject.func;
				EasyTouch.On_DragEnd += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DragEndHandler handler = (EasyTouch.DragEndHandler)eventObject.func;
				// Removal needs the delegate that was added. A new delegate built from the same
				// Lua function may not compare equal, so it may remove nothing.
				EasyTouch.On_DragEnd -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Applies a SwipeStartHandler to On_SwipeStart according to the EventObject's op, and returns
	/// 0 values on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SwipeStart(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// Checking Add before Sub means exactly one branch can run for a given op.
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.SwipeStartHandler handler = (EasyTouch.SwipeStartHandler)eventObject.func;
				EasyTouch.On_SwipeStart += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SwipeStartHandler handler = (EasyTouch.SwipeStartHandler)eventObject.func;
				EasyTouch.On_SwipeStart -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for the static On_Swipe event. An Add op subscribes the SwipeHandler from the event
	/// object and a Sub op unsubscribes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Swipe(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Swipe' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// If func holds a delegate for another event, the cast throws InvalidCastException
				// and the catch turns it into a Lua error.
				EasyTouch.SwipeHandler handler = (EasyTouch.SwipeHandler)eventObject.func;
				EasyTouch.On_Swipe += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SwipeHandler handler = (EasyTouch.SwipeHandler)eventObject.func;
				EasyTouch.On_Swipe -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes a SwipeEndHandler on On_SwipeEnd. Slot 1 is ignored, and only the userdata
	/// in slot 2 is used.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SwipeEnd(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.SwipeEndHandler handler = (EasyTouch.SwipeEndHandler)eventObject.func;
				EasyTouch.On_SwipeEnd += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SwipeEndHandler handler = (EasyTouch.SwipeEndHandler)eventObject.func;
				EasyTouch.On_SwipeEnd -= handler;
			}
			// On success nothing is pushed, so Lua gets no confirmation value.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for the two-finger start event On_TouchStart2Fingers. It casts func to
	/// TouchStart2FingersHandler and applies += or -= by op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchStart2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The single-finger TouchStartHandler is a different delegate type and fails this
				// cast.
				EasyTouch.TouchStart2FingersHandler handler = (EasyTouch.TouchStart2FingersHandler)eventObject.func;
				EasyTouch.On_TouchStart2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TouchStart2FingersHandler handler = (EasyTouch.TouchStart2FingersHandler)eventObject.func;
				EasyTouch.On_TouchStart2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles add and remove for On_TouchDown2Fingers with a TouchDown2FingersHandler taken from
	/// the EventObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchDown2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// Any op other than Add or Sub leaves On_TouchDown2Fingers untouched.
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.TouchDown2FingersHandler handler = (EasyTouch.TouchDown2FingersHandler)eventObject.func;
				EasyTouch.On_TouchDown2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TouchDown2FingersHandler handler = (EasyTouch.TouchDown2FingersHandler)eventObject.func;
				EasyTouch.On_TouchDown2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes a TouchUp2FingersHandler on On_TouchUp2Fingers. Exceptions from
	/// the cast or from the event accessors are reported to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchUp2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.TouchUp2FingersHandler handler = (EasyTouch.TouchUp2FingersHandler)eventObject.func;
				EasyTouch.On_TouchUp2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TouchUp2FingersHandler handler = (EasyTouch.TouchUp2FingersHandler)eventObject.func;
				// With standard delegate removal, if the same delegate was added twice, one Sub
				// removes one copy and the other stays subscribed.
				EasyTouch.On_TouchUp2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_SimpleTap2Fingers. The SimpleTap2FingersHandler delegate held in the
	/// EventObject is added or removed according to op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SimpleTap2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// Reached for any non-userdata value in slot 2. The message is passed to Lua and
				// the subscription list is left unchanged.
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.SimpleTap2FingersHandler handler = (EasyTouch.SimpleTap2FingersHandler)eventObject.func;
				EasyTouch.On_SimpleTap2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SimpleTap2FingersHandler handler = (EasyTouch.SimpleTap2FingersHandler)eventObject.func;
				EasyTouch.On_SimpleTap2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes a DoubleTap2FingersHandler on the static On_DoubleTap2Fingers event,
	/// returning 0 on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DoubleTap2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The matching factory HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler
				// produces the exact delegate type this cast expects.
				EasyTouch.DoubleTap2FingersHandler handler = (EasyTouch.DoubleTap2FingersHandler)eventObject.func;
				EasyTouch.On_DoubleTap2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DoubleTap2FingersHandler handler = (EasyTouch.DoubleTap2FingersHandler)eventObject.func;
				EasyTouch.On_DoubleTap2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles On_LongTapStart2Fingers. The EventObject's op chooses between subscribing and
	/// unsubscribing its LongTapStart2FingersHandler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTapStart2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// If the userdata is not an EventObject, the cast throws and the catch reports it
				// to Lua, so nothing is subscribed.
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.LongTapStart2FingersHandler handler = (EasyTouch.LongTapStart2FingersHandler)eventObject.func;
				EasyTouch.On_LongTapStart2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.LongTapStart2FingersHandler handler = (EasyTouch.LongTapStart2FingersHandler)eventObject.func;
				EasyTouch.On_LongTapStart2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_LongTap2Fingers using a LongTap2FingersHandler. The flow is the same as
	/// set_On_Cancel2Fingers: a userdata check, a cast, then += or -= by op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTap2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTap2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.LongTap2FingersHandler handler = (EasyTouch.LongTap2FingersHandler)eventObject.func;
				// The subscription is global because the event is static, and it holds the
				// delegate until it is removed.
				EasyTouch.On_LongTap2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.LongTap2FingersHandler handler = (EasyTouch.LongTap2FingersHandler)eventObject.func;
				EasyTouch.On_LongTap2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes a LongTapEnd2FingersHandler on On_LongTapEnd2Fingers and returns 0 values to
	/// Lua on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTapEnd2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.LongTapEnd2FingersHandler handler = (EasyTouch.LongTapEnd2FingersHandler)eventObject.func;
				EasyTouch.On_LongTapEnd2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.LongTapEnd2FingersHandler handler = (EasyTouch.LongTapEnd2FingersHandler)eventObject.func;
				EasyTouch.On_LongTapEnd2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			// Exceptions from inside the event's add or remove accessors also land here, not only
			// cast failures.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_Twist. The TwistHandler in the EventObject from slot 2 is added for Add and
	/// removed for Sub.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Twist(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Twist' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// A TwistEndHandler would fail this cast. Only a TwistHandler is accepted for
				// On_Twist.
				EasyTouch.TwistHandler handler = (EasyTouch.TwistHandler)eventObject.func;
				EasyTouch.On_Twist += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TwistHandler handler = (EasyTouch.TwistHandler)eventObject.func;
				EasyTouch.On_Twist -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes a TwistEndHandler on On_TwistEnd, with the same slot 2 check and
	/// error reporting as the other setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TwistEnd(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TwistEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			// Unknown op values fall through and the call still succeeds with 0 results.
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.TwistEndHandler handler = (EasyTouch.TwistEndHandler)eventObject.func;
				EasyTouch.On_TwistEnd += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.TwistEndHandler handler = (EasyTouch.TwistEndHandler)eventObject.func;
				EasyTouch.On_TwistEnd -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_Pinch. It applies a PinchHandler with += or -= according to the EventObject's
	/// op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Pinch(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Pinch' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// PinchInHandler and PinchOutHandler are separate delegate types and do not pass
				// this cast for On_Pinch.
				EasyTouch.PinchHandler handler = (EasyTouch.PinchHandler)eventObject.func;
				EasyTouch.On_Pinch += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.PinchHandler handler = (EasyTouch.PinchHandler)eventObject.func;
				EasyTouch.On_Pinch -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles On_PinchIn by adding or removing the PinchInHandler carried in the EventObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_PinchIn(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_PinchIn' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.PinchInHandler handler = (EasyTouch.PinchInHandler)eventObject.func;
				EasyTouch.On_PinchIn += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.PinchInHandler handler = (EasyTouch.PinchInHandler)eventObject.func;
				// Removing a delegate that is not subscribed changes nothing under standard
				// delegate removal, and 0 is still returned.
				EasyTouch.On_PinchIn -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_PinchOut. A PinchOutHandler from slot 2's EventObject is subscribed or
	/// unsubscribed according to op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_PinchOut(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			// Only userdata continues. A Lua table or function in slot 2 is rejected by the
			// message below rather than converted.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_PinchOut' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.PinchOutHandler handler = (EasyTouch.PinchOutHandler)eventObject.func;
				EasyTouch.On_PinchOut += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.PinchOutHandler handler = (EasyTouch.PinchOutHandler)eventObject.func;
				EasyTouch.On_PinchOut -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes a PinchEndHandler on On_PinchEnd and reports any failure to Lua through
	/// toluaL_exception.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_PinchEnd(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_PinchEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The delegate cast must match PinchEndHandler exactly, as produced by
				// HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler.
				EasyTouch.PinchEndHandler handler = (EasyTouch.PinchEndHandler)eventObject.func;
				EasyTouch.On_PinchEnd += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.PinchEndHandler handler = (EasyTouch.PinchEndHandler)eventObject.func;
				EasyTouch.On_PinchEnd -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for the two-finger drag start event On_DragStart2Fingers, applying a
	/// DragStart2FingersHandler by op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DragStart2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The single-finger DragStartHandler does not pass this cast.
				EasyTouch.DragStart2FingersHandler handler = (EasyTouch.DragStart2FingersHandler)eventObject.func;
				EasyTouch.On_DragStart2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DragStart2FingersHandler handler = (EasyTouch.DragStart2FingersHandler)eventObject.func;
				EasyTouch.On_DragStart2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles On_Drag2Fingers. The Drag2FingersHandler in the EventObject is added for Add and
	/// removed for Sub.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Drag2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Drag2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.Drag2FingersHandler handler = (EasyTouch.Drag2FingersHandler)eventObject.func;
				// The added delegate stays subscribed to the static event until a later Sub with
				// an equal delegate.
				EasyTouch.On_Drag2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.Drag2FingersHandler handler = (EasyTouch.Drag2FingersHandler)eventObject.func;
				EasyTouch.On_Drag2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes a DragEnd2FingersHandler on On_DragEnd2Fingers, returning 0
	/// values on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DragEnd2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.DragEnd2FingersHandler handler = (EasyTouch.DragEnd2FingersHandler)eventObject.func;
				EasyTouch.On_DragEnd2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.DragEnd2FingersHandler handler = (EasyTouch.DragEnd2FingersHandler)eventObject.func;
				EasyTouch.On_DragEnd2Fingers -= handler;
			}
			// 0 is reached only when no exception occurred, including when op matched neither
			// branch.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_SwipeStart2Fingers using a SwipeStart2FingersHandler, with the same flow as
	/// the other setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SwipeStart2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// A func holding a delegate for a different event fails this cast, and the failure
				// reaches Lua as an error.
				EasyTouch.SwipeStart2FingersHandler handler = (EasyTouch.SwipeStart2FingersHandler)eventObject.func;
				EasyTouch.On_SwipeStart2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SwipeStart2FingersHandler handler = (EasyTouch.SwipeStart2FingersHandler)eventObject.func;
				EasyTouch.On_SwipeStart2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles On_Swipe2Fingers by adding or removing the Swipe2FingersHandler taken from the
	/// EventObject's func.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Swipe2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			// A nonzero check result continues to the cast. Zero means slot 2 is not userdata and
			// ends with the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Swipe2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.Swipe2FingersHandler handler = (EasyTouch.Swipe2FingersHandler)eventObject.func;
				EasyTouch.On_Swipe2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.Swipe2FingersHandler handler = (EasyTouch.Swipe2FingersHandler)eventObject.func;
				EasyTouch.On_Swipe2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_SwipeEnd2Fingers. It applies a SwipeEnd2FingersHandler with += for Add and -=
	/// for Sub.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SwipeEnd2Fingers(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.SwipeEnd2FingersHandler handler = (EasyTouch.SwipeEnd2FingersHandler)eventObject.func;
				EasyTouch.On_SwipeEnd2Fingers += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.SwipeEnd2FingersHandler handler = (EasyTouch.SwipeEnd2FingersHandler)eventObject.func;
				// With standard delegate removal, only one copy of an equal delegate is removed
				// per Sub call.
				EasyTouch.On_SwipeEnd2Fingers -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes an EasyTouchIsReadyHandler on the static On_EasyTouchIsReady event,
	/// following the same add or remove flow as the other setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_EasyTouchIsReady(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_EasyTouchIsReady' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The delegate type here is EasyTouchIsReadyHandler, built by
				// HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler.
				EasyTouch.EasyTouchIsReadyHandler handler = (EasyTouch.EasyTouchIsReadyHandler)eventObject.func;
				EasyTouch.On_EasyTouchIsReady += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.EasyTouchIsReadyHandler handler = (EasyTouch.EasyTouchIsReadyHandler)eventObject.func;
				EasyTouch.On_EasyTouchIsReady -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for On_OverUIElement. The OverUIElementHandler in the EventObject is subscribed or
	/// unsubscribed according to op.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_OverUIElement(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_OverUIElement' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The cast and the += form one step: if the cast throws, the event is not
				// modified.
				EasyTouch.OverUIElementHandler handler = (EasyTouch.OverUIElementHandler)eventObject.func;
				EasyTouch.On_OverUIElement += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.OverUIElementHandler handler = (EasyTouch.OverUIElementHandler)eventObject.func;
				EasyTouch.On_OverUIElement -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Handles On_UIElementTouchUp by applying the EventObject's UIElementTouchUpHandler with += or
	/// -=.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_UIElementTouchUp(IntPtr L)
	{
		int result;
		try
		{
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_UIElementTouchUp' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				EasyTouch.UIElementTouchUpHandler handler = (EasyTouch.UIElementTouchUpHandler)eventObject.func;
				EasyTouch.On_UIElementTouchUp += handler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				EasyTouch.UIElementTouchUpHandler handler = (EasyTouch.UIElementTouchUpHandler)eventObject.func;
				EasyTouch.On_UIElementTouchUp -= handler;
			}
			result = 0;
		}
		catch (Exception e)
		{
			// Any exception in this method, even after a successful cast, becomes a Lua error
			// here.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.UIElementTouchUpHandler from Lua arguments and pushes it back as one
	/// value, so it returns 1 on success. A Lua caller uses the pushed delegate as the func passed
	/// to set_On_UIElementTouchUp, and keeps it so that an equal delegate can be passed later for
	/// removal.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(IntPtr L)
	{
		int result;
		try
		{
			// The argument count picks the overload. With f alone the count is 1 and the delegate
			// wraps only the function. With f and a table t the count is 2 and t is bound as well.
			// With a third argument the count is 3, the same two-argument path runs, and the extra
			// value is ignored.
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function. If no argument is given, or slot 1 holds another
			// type, the check rejects it and the catch reports the error to Lua.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.UIElementTouchUpHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// Any count other than 1 comes here, but only a Lua table passes this check. A
				// number or userdata in slot 2 is rejected even though the count allowed this
				// branch.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// This overload takes func together with the table as self, so the resulting
				// delegate depends on both values.
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.UIElementTouchUpHandler), func, self);
				ToLua.Push(L, arg);
			}
			// Set only after Push has put the delegate on the stack. An earlier exception skips to
			// the catch, and this count is not returned.
			result = 1;
		}
		catch (Exception e)
		{
			// Any exception is converted into a Lua error, so no exception unwinds through native
			// Lua frames.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.OverUIElementHandler from a Lua function, optionally paired with a
	/// table, and pushes it for use with set_On_OverUIElement. It returns 1 on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(IntPtr L)
	{
		int result;
		try
		{
			// Counting the arguments distinguishes f alone from f plus a self table.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.OverUIElementHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// A second argument that is not a table fails here and becomes a Lua error.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.OverUIElementHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.EasyTouchIsReadyHandler from a Lua function. With a second argument it
	/// binds that table as self. The delegate is pushed as the single return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Checked before the count branch, so both paths require a function in slot 1.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.EasyTouchIsReadyHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.EasyTouchIsReadyHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function into an EasyTouch.SwipeEnd2FingersHandler, the delegate type that
	/// set_On_SwipeEnd2Fingers casts to. The result is pushed and 1 is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			// For example, called with (f, t) the count is 2, so t is checked as a table and bound
			// together with f.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeEnd2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeEnd2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.Swipe2FingersHandler around a Lua function, optionally with a self
	/// table, and returns it to Lua as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.Swipe2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.Swipe2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			// One value, the delegate, is left on the stack for the Lua caller.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.SwipeStart2FingersHandler from slot 1, and from slot 2 when more than
	/// one argument is given, then pushes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 is checked first, so with zero arguments the call fails here and never
			// reaches the count test.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeStart2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeStart2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.DragEnd2FingersHandler for use with set_On_DragEnd2Fingers. It takes
	/// one Lua function and an optional self table and pushes the delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragEnd2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// With three or more arguments, only slot 2 is checked and bound.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragEnd2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function, and a table if one is given, into an EasyTouch.Drag2FingersHandler and
	/// returns it as one Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.Drag2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.Drag2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.DragStart2FingersHandler from the Lua arguments and pushes it, returning
	/// 1 on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragStart2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// The table check stops nil from becoming self: passing (f, nil) gives a count of
				// 2, and nil then fails this check.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragStart2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.PinchEndHandler from a Lua function, optionally bound to a table, for
	/// use with set_On_PinchEnd.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				// Only the function is passed, so the delegate is built without a self table.
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchEndHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchEndHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.PinchOutHandler from Lua arguments and pushes it as a single value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchOutHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchOutHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			// Errors from the checks or from DelegateFactory are turned into Lua errors here.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function into an EasyTouch.PinchInHandler, adding a table when a second argument
	/// is present, and returns it to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchInHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchInHandler), func, self);
				ToLua.Push(L, arg);
			}
			// 1 matches the single delegate pushed on either branch.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.PinchHandler, the delegate type that set_On_Pinch casts to, from a Lua
	/// function and an optional self table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				// The delegate type is passed as a Type object, so the same CreateDelegate call
				// serves every handler type in this file.
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.PinchHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.TwistEndHandler from the Lua arguments and pushes it for
	/// set_On_TwistEnd.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(IntPtr L)
	{
		int result;
		try
		{
			// One argument selects the unbound form, and two or more select the form bound to a
			// table.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TwistEndHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TwistEndHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.TwistHandler from a Lua function, optionally with a table as self, and
	/// returns it as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TwistHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// The self table is read only when more than one argument was passed.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TwistHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps Lua arguments into an EasyTouch.LongTapEnd2FingersHandler and pushes it, returning 1
	/// on success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapEnd2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapEnd2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			// On failure, the return value comes from toluaL_exception rather than 1.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.LongTap2FingersHandler from a Lua function and an optional table, for
	/// use with set_On_LongTap2Fingers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// A Lua table in slot 1 is rejected here, even if it could be called from Lua.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTap2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTap2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.LongTapStart2FingersHandler from the Lua arguments and pushes it as
	/// the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapStart2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// With arguments (f, t, x) the count is 3, t is bound as self, and x is never
				// read.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapStart2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.DoubleTap2FingersHandler from a Lua function, binding a table as self
	/// when one follows it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DoubleTap2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DoubleTap2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			// The result count is fixed at 1 on success, whichever branch ran.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function into an EasyTouch.SimpleTap2FingersHandler, the type that
	/// set_On_SimpleTap2Fingers casts to, and pushes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			// The count is read before any checks, so it reflects every argument the Lua caller
			// passed.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SimpleTap2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SimpleTap2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.TouchUp2FingersHandler from Lua arguments and returns it as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchUp2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// A second argument must be a table. Anything else in slot 2 becomes a Lua error
				// through the catch.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchUp2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.TouchDown2FingersHandler from a Lua function and an optional self
	/// table, and pushes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				// Unbound form, used only when the function is the sole argument.
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchDown2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchDown2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.TouchStart2FingersHandler from the Lua arguments for use with
	/// set_On_TouchStart2Fingers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchStart2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchStart2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			// Any exception here leaves Lua with an error instead of a delegate.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function, and a table when given, into an EasyTouch.SwipeEndHandler and returns
	/// it to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeEndHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// Only a table is accepted as the second argument.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeEndHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.SwipeHandler from Lua arguments and pushes it as a single value for
	/// set_On_Swipe.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function check runs before the branch, so both forms require a function in slot
			// 1.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.SwipeStartHandler from a Lua function, optionally bound to a table,
	/// and pushes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeStartHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SwipeStartHandler), func, self);
				ToLua.Push(L, arg);
			}
			// One value is pushed on either path, so 1 is returned.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.DragEndHandler from the Lua arguments, for the cast in set_On_DragEnd.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragEndHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// The two-argument form passes the table as self together with func.
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragEndHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function into an EasyTouch.DragHandler, binding a table as self when one is
	/// supplied, and returns it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DragHandler(IntPtr L)
	{
		int result;
		try
		{
			// Two or more arguments select the bound form. For example, (f, t) gives a count of 2.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.DragStartHandler from Lua arguments and pushes it, returning 1 on
	/// success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragStartHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DragStartHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			// The checks and delegate creation report their failures to Lua through this
			// conversion.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.LongTapEndHandler from a Lua function and an optional table, for use
	/// with set_On_LongTapEnd.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapEndHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// A value in slot 2 that is not a table is rejected here rather than ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapEndHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.LongTapHandler from the Lua arguments and returns it as one Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With no arguments at all, this check fails first and the error reaches Lua through
			// the catch.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function into an EasyTouch.LongTapStartHandler, with an optional self table, and
	/// pushes the delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				// Built from the function alone, because the only argument was the function.
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapStartHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.LongTapStartHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.DoubleTapHandler from Lua arguments, the type that set_On_DoubleTap
	/// casts to.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DoubleTapHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.DoubleTapHandler), func, self);
				ToLua.Push(L, arg);
			}
			// Returns 1 for the delegate left on the Lua stack.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.SimpleTapHandler from a Lua function and an optional self table, and
	/// pushes it for set_On_SimpleTap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SimpleTapHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// Only slot 2 is examined for self. Any arguments after it are ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.SimpleTapHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.TouchUpHandler from the Lua arguments and returns it as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchUpHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchUpHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error, and no delegate is returned.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps a Lua function, and a table if one follows it, into an EasyTouch.TouchDownHandler for
	/// set_On_TouchDown.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L)
	{
		int result;
		try
		{
			// For example, called with (f) the count is 1 and the unbound branch runs.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchDownHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchDownHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds an EasyTouch.TouchStartHandler from Lua arguments and pushes it, returning 1 on
	/// success.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchStartHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				// The table given as self is passed into the delegate along with func.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchStartHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Produces an EasyTouch.Cancel2FingersHandler, the type that set_On_Cancel2Fingers casts to,
	/// from a Lua function and an optional table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.Cancel2FingersHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.Cancel2FingersHandler), func, self);
				ToLua.Push(L, arg);
			}
			// 1 tells Lua to take the one pushed delegate as the return value.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates an EasyTouch.TouchCancelHandler from a Lua function, optionally bound to a table,
	/// and pushes it. It works the same way as the other factories in this file.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a function. Slot 2 is read as the self table only when the count is
			// not 1.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchCancelHandler), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateFactory.CreateDelegate(typeof(EasyTouch.TouchCancelHandler), func, self);
				ToLua.Push(L, arg);
			}
			result = 1;
		}
		catch (Exception e)
		{
			// The exception is converted into a Lua error, and its return value is returned in
			// place of 1.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
