/*
 * Exposes the tk2dUIItem component to Lua scripts through the ToLua binding layer. Register
 * declares the class with MonoBehaviour as its base and binds each Lua-visible name to one of the
 * static callbacks below. After that, a Lua call arrives as a raw Lua state pointer: the callback
 * reads its arguments off the Lua stack, forwards them to the matching tk2dUIItem member, pushes
 * any result back and returns how many values it pushed. The callbacks keep no state of their own.
 * Event members are read as placeholder EventObjects and changed through setters that add or
 * remove delegates.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Stateless static holder for the Lua callbacks. Register must run against a LuaState before any
/// Lua code uses these names, because until then Lua has no binding for them.
/// </summary>
public class tk2dUIItemWrap
{
	/// <summary>
	/// Builds the Lua-side class table for tk2dUIItem. Methods go in with RegFunction and fields or
	/// properties with RegVar as getter/setter pairs. Every RegFunction and RegVar call has to sit
	/// between BeginClass and EndClass so it lands on this class and not on another one.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type lets Lua code reach inherited members that this
		// wrapper does not register itself. The third argument is null, so no extra base name is
		// supplied.
		L.BeginClass(typeof(tk2dUIItem), typeof(MonoBehaviour), null);
		L.RegFunction("UpdateParent", UpdateParent);
		L.RegFunction("ManuallySetParent", ManuallySetParent);
		L.RegFunction("RemoveParent", RemoveParent);
		L.RegFunction("Press", Press);
		L.RegFunction("UpdateTouch", UpdateTouch);
		L.RegFunction("Release", Release);
		L.RegFunction("CurrentOverUIItem", CurrentOverUIItem);
		L.RegFunction("CheckIsUIItemChildOfMe", CheckIsUIItemChildOfMe);
		L.RegFunction("Exit", Exit);
		L.RegFunction("HoverOver", HoverOver);
		L.RegFunction("HoverOut", HoverOut);
		L.RegFunction("SimulateClick", SimulateClick);
		L.RegFunction("InternalSetIsChildOfAnotherUIItem", InternalSetIsChildOfAnotherUIItem);
		L.RegFunction("InternalGetIsChildOfAnotherUIItem", InternalGetIsChildOfAnotherUIItem);
		// Binding the __eq metamethod makes Lua's == operator on two tk2dUIItem userdata run
		// op_Equality, which compares them as Unity objects rather than by userdata identity.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses the shared ToLua helper, so printing an item in Lua gives the same
		// text as for other wrapped objects.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads such as item.sendMessageTarget go
		// to get_… and Lua assignments go to set_….
		L.RegVar("sendMessageTarget", get_sendMessageTarget, set_sendMessageTarget);
		L.RegVar("SendMessageOnDownMethodName", get_SendMessageOnDownMethodName, set_SendMessageOnDownMethodName);
		L.RegVar("SendMessageOnUpMethodName", get_SendMessageOnUpMethodName, set_SendMessageOnUpMethodName);
		L.RegVar("SendMessageOnClickMethodName", get_SendMessageOnClickMethodName, set_SendMessageOnClickMethodName);
		L.RegVar("SendMessageOnReleaseMethodName", get_SendMessageOnReleaseMethodName, set_SendMessageOnReleaseMethodName);
		L.RegVar("registerPressFromChildren", get_registerPressFromChildren, set_registerPressFromChildren);
		L.RegVar("isHoverEnabled", get_isHoverEnabled, set_isHoverEnabled);
		L.RegVar("editorExtraBounds", get_editorExtraBounds, set_editorExtraBounds);
		L.RegVar("editorIgnoreBounds", get_editorIgnoreBounds, set_editorIgnoreBounds);
		// The setter is null for IsPressed, Touch and ParentUIItem, so Lua code can read these
		// three members but cannot assign them.
		L.RegVar("IsPressed", get_IsPressed, null);
		L.RegVar("Touch", get_Touch, null);
		L.RegVar("ParentUIItem", get_ParentUIItem, null);
		// Events are registered as variables, but their getters return only an EventObject marker.
		// The actual subscribe or unsubscribe happens when Lua assigns the combined result back,
		// which runs the matching set_ callback.
		L.RegVar("OnDown", get_OnDown, set_OnDown);
		L.RegVar("OnUp", get_OnUp, set_OnUp);
		L.RegVar("OnClick", get_OnClick, set_OnClick);
		L.RegVar("OnRelease", get_OnRelease, set_OnRelease);
		L.RegVar("OnHoverOver", get_OnHoverOver, set_OnHoverOver);
		L.RegVar("OnHoverOut", get_OnHoverOut, set_OnHoverOut);
		L.RegVar("OnDownUIItem", get_OnDownUIItem, set_OnDownUIItem);
		L.RegVar("OnUpUIItem", get_OnUpUIItem, set_OnUpUIItem);
		L.RegVar("OnClickUIItem", get_OnClickUIItem, set_OnClickUIItem);
		L.RegVar("OnReleaseUIItem", get_OnReleaseUIItem, set_OnReleaseUIItem);
		L.RegVar("OnHoverOverUIItem", get_OnHoverOverUIItem, set_OnHoverOverUIItem);
		L.RegVar("OnHoverOutUIItem", get_OnHoverOutUIItem, set_OnHoverOutUIItem);
		// Closes the class table that BeginClass opened. Any registration placed after this line
		// would not belong to tk2dUIItem.
		L.EndClass();
	}

	/// <summary>
	/// Like every callback here, this one follows the Lua C-function contract: it takes the raw
	/// state pointer and returns the number of values pushed onto the Lua stack. The
	/// MonoPInvokeCallback attribute lets native Lua call the static method on ahead-of-time
	/// compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateParent(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one stack slot is required, namely the item itself, as passed by Lua colon
			// syntax item:UpdateParent(). Any other count raises a Lua error instead of calling
			// the method.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 does not hold a tk2dUIItem. The cast that
			// follows therefore does not fail for wrong types.
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			item.UpdateParent();
			// Zero tells Lua that this call returns nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// Any C# exception raised by the argument checks or by the component call is turned
			// into a Lua error here, so it does not unwind through native Lua frames.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Two slots are expected: the item, then the tk2dUIItem to use as its parent. Both are
	/// type-checked before the parent is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManuallySetParent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem parent = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			item.ManuallySetParent(parent);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the item and passes no arguments to RemoveParent. Lua receives no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveParent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			item.RemoveParent();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Press has two C# overloads, so the callback chooses one by counting the Lua stack slots
	/// instead of using a fixed argument check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Press(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments, including the item. For example,
			// item:Press(touch) yields 2 and item:Press(touch, first) yields 3.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
				// StackTraits<tk2dUITouch>.Check converts slot 2 to a tk2dUITouch and raises a Lua
				// error when the value cannot be read as one.
				tk2dUITouch touch = StackTraits<tk2dUITouch>.Check(L, 2);
				bool value = item.Press(touch);
				// The boolean from Press is pushed as the single Lua return value, which is why
				// result is 1 in this branch.
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else if (count == 3)
			{
				tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
				tk2dUITouch touch = StackTraits<tk2dUITouch>.Check(L, 2);
				// In the three-argument form, slot 3 must also be a tk2dUIItem. It goes to Press
				// as its second parameter.
				tk2dUIItem firstUIItem = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 3);
				bool value = item.Press(touch, firstUIItem);
				LuaDLL.lua_pushboolean(L, value);
				result = 1;
			}
			else
			{
				// Any count other than 2 or 3 reaches this branch. For example, item:Press() gives
				// a count of 1 and raises this Lua error without calling Press.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: tk2dUIItem.Press");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Reads the item and a tk2dUITouch from slots 1 and 2 and passes the touch to UpdateTouch. It
	/// returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateTouch(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUITouch touch = StackTraits<tk2dUITouch>.Check(L, 2);
			item.UpdateTouch(touch);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Accepts only the item itself. Release is called with no arguments and Lua receives no
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Release(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			item.Release();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Exactly two tk2dUIItem arguments are required: the receiver, then the item to pass as
	/// overUIItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CurrentOverUIItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem overUIItem = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			item.CurrentOverUIItem(overUIItem);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Calls the component's child check with the second item as checkUIItem. The boolean answer is
	/// pushed back as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckIsUIItemChildOfMe(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem checkUIItem = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			bool value = item.CheckIsUIItemChildOfMe(checkUIItem);
			// One value is pushed, so the callback returns 1 so that Lua sees the boolean.
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only the receiver and calls Exit. It returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Exit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			item.Exit();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// The second argument must be a tk2dUIItem and is passed as firstUIItem. HoverOver's boolean
	/// is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HoverOver(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem firstUIItem = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			bool value = item.HoverOver(firstUIItem);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same argument shape as HoverOver, but HoverOut returns nothing, so zero values are pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HoverOut(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem firstUIItem = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			item.HoverOut(firstUIItem);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Exposes SimulateClick so that Lua can trigger the item's click handling without touch input.
	/// Only the item argument is accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimulateClick(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			item.SimulateClick();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes the item and a boolean and forwards the boolean to InternalSetIsChildOfAnotherUIItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InternalSetIsChildOfAnotherUIItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean, so a number or
			// nil is not silently treated as false or true.
			bool state = LuaDLL.luaL_checkboolean(L, 2);
			item.InternalSetIsChildOfAnotherUIItem(state);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Returns the boolean from InternalGetIsChildOfAnotherUIItem as one Lua value. The item is the
	/// only accepted argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InternalGetIsChildOfAnotherUIItem(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			bool value = item.InternalGetIsChildOfAnotherUIItem();
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Backs the __eq metamethod bound in Register. Both operands are read as UnityEngine.Object,
	/// so Unity's own equality operator decides the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than CheckObject, so each operand is read as a plain object
			// and then cast to UnityEngine.Object before comparison.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == operator is Unity's overload, which also reports a destroyed
			// object as equal to null rather than comparing only references.
			bool value = x == y;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Reads sendMessageTarget from the item in slot 1 and returns it to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sendMessageTarget(IntPtr L)
	{
		// obj is declared before the try so that the catch can pass whatever was read from slot 1
		// to toluaL_exception together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check here. A wrong or missing receiver shows up as an
			// exception from the cast or member access, and the catch below reports it.
			obj = ToLua.ToObject(L, 1);
			GameObject sendMessageTarget = ((tk2dUIItem)obj).sendMessageTarget;
			// PushSealed pushes the value using GameObject as the declared type when it creates
			// the Lua userdata.
			ToLua.PushSealed<GameObject>(L, sendMessageTarget);
			result = 1;
		}
		catch (Exception e)
		{
			// The extra arguments give toluaL_exception the receiver and a message naming the
			// member, so a read on nil can be reported as an indexing error.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index sendMessageTarget on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String getter: reads SendMessageOnDownMethodName and pushes it with lua_pushstring. The same
	/// shape repeats for the Up, Click and Release name getters below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SendMessageOnDownMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string sendMessageOnDownMethodName = ((tk2dUIItem)obj).SendMessageOnDownMethodName;
			// lua_pushstring puts the string on the Lua stack as the getter's single return value.
			LuaDLL.lua_pushstring(L, sendMessageOnDownMethodName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnDownMethodName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SendMessageOnUpMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string sendMessageOnUpMethodName = ((tk2dUIItem)obj).SendMessageOnUpMethodName;
			LuaDLL.lua_pushstring(L, sendMessageOnUpMethodName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnUpMethodName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SendMessageOnClickMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string sendMessageOnClickMethodName = ((tk2dUIItem)obj).SendMessageOnClickMethodName;
			LuaDLL.lua_pushstring(L, sendMessageOnClickMethodName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnClickMethodName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SendMessageOnReleaseMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string sendMessageOnReleaseMethodName = ((tk2dUIItem)obj).SendMessageOnReleaseMethodName;
			LuaDLL.lua_pushstring(L, sendMessageOnReleaseMethodName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnReleaseMethodName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean getter for registerPressFromChildren. The value is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_registerPressFromChildren(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool registerPressFromChildren = ((tk2dUIItem)obj).registerPressFromChildren;
			LuaDLL.lua_pushboolean(L, registerPressFromChildren);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index registerPressFromChildren on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads isHoverEnabled and returns it to Lua as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isHoverEnabled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isHoverEnabled = ((tk2dUIItem)obj).isHoverEnabled;
			LuaDLL.lua_pushboolean(L, isHoverEnabled);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isHoverEnabled on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the editorExtraBounds Transform array through ToLua.Push, which chooses the Lua
	/// representation for an array of Unity objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_editorExtraBounds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Transform[] editorExtraBounds = ((tk2dUIItem)obj).editorExtraBounds;
			ToLua.Push(L, editorExtraBounds);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index editorExtraBounds on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same as the extra-bounds getter, but reads editorIgnoreBounds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_editorIgnoreBounds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Transform[] editorIgnoreBounds = ((tk2dUIItem)obj).editorIgnoreBounds;
			ToLua.Push(L, editorIgnoreBounds);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index editorIgnoreBounds on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for IsPressed. It has no matching setter, because Register passed null for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsPressed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isPressed = ((tk2dUIItem)obj).IsPressed;
			LuaDLL.lua_pushboolean(L, isPressed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsPressed on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the item's current touch and returns it to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Touch(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUITouch touch = ((tk2dUIItem)obj).Touch;
			// PushValue<tk2dUITouch> pushes the touch through ToLua's generic value path, matching
			// StackTraits<tk2dUITouch>, which reads touches in Press and UpdateTouch.
			ToLua.PushValue<tk2dUITouch>(L, touch);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Touch on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns ParentUIItem to Lua through ToLua.Push. Lua can read this property but, having no
	/// setter, cannot assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ParentUIItem(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem parentUIItem = ((tk2dUIItem)obj).ParentUIItem;
			ToLua.Push(L, parentUIItem);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ParentUIItem on a nil value");
		}
		return result;
	}

	/// <summary>
	/// A C# event cannot be read from outside its type, so this getter never touches the item. It
	/// pushes a new EventObject tagged with the delegate type Action, which the Lua side combines
	/// with a function and then assigns back through set_OnDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnDown(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	/// <summary>
	/// Placeholder getter for OnUp, built like get_OnDown with an Action-typed EventObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnUp(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	/// <summary>
	/// Placeholder getter for OnClick. The item in slot 1 is ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnClick(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	/// <summary>
	/// Placeholder getter for OnRelease. The real subscription happens in set_OnRelease.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnRelease(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	/// <summary>
	/// Placeholder getter for OnHoverOver, tagged with Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnHoverOver(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	/// <summary>
	/// Placeholder getter for OnHoverOut, tagged with Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnHoverOut(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	/// <summary>
	/// The …UIItem events carry the item as a parameter, so their placeholder is tagged with
	/// Action&lt;tk2dUIItem&gt; instead of Action. The tag has to match the cast in the matching
	/// setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnDownUIItem(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnUpUIItem(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnClickUIItem(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnReleaseUIItem(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnHoverOverUIItem(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnHoverOutUIItem(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<tk2dUIItem>)));
		return 1;
	}

	/// <summary>
	/// Assigns sendMessageTarget from the value in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sendMessageTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			// CheckObject with typeof(GameObject) raises a Lua error when slot 2 holds something
			// other than a GameObject, before the field is changed.
			GameObject sendMessageTarget = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			item.sendMessageTarget = sendMessageTarget;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index sendMessageTarget on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String setter for SendMessageOnDownMethodName. The Up, Click and Release name setters below
	/// follow the same steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SendMessageOnDownMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			// CheckString raises a Lua error for a value that cannot be read as a string, so the
			// field is left unchanged in that case.
			string sendMessageOnDownMethodName = ToLua.CheckString(L, 2);
			item.SendMessageOnDownMethodName = sendMessageOnDownMethodName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnDownMethodName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SendMessageOnUpMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			string sendMessageOnUpMethodName = ToLua.CheckString(L, 2);
			item.SendMessageOnUpMethodName = sendMessageOnUpMethodName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnUpMethodName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SendMessageOnClickMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			string sendMessageOnClickMethodName = ToLua.CheckString(L, 2);
			item.SendMessageOnClickMethodName = sendMessageOnClickMethodName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnClickMethodName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SendMessageOnReleaseMethodName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			string sendMessageOnReleaseMethodName = ToLua.CheckString(L, 2);
			item.SendMessageOnReleaseMethodName = sendMessageOnReleaseMethodName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SendMessageOnReleaseMethodName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean setter for registerPressFromChildren. A non-boolean in slot 2 raises a Lua error
	/// through luaL_checkboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_registerPressFromChildren(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			bool registerPressFromChildren = LuaDLL.luaL_checkboolean(L, 2);
			item.registerPressFromChildren = registerPressFromChildren;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index registerPressFromChildren on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Sets isHoverEnabled from a Lua boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isHoverEnabled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			bool isHoverEnabled = LuaDLL.luaL_checkboolean(L, 2);
			item.isHoverEnabled = isHoverEnabled;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isHoverEnabled on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Replaces the whole editorExtraBounds array with one built from the Lua value in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_editorExtraBounds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			// CheckObjectArray<Transform> converts the Lua value into a Transform[] and raises a
			// Lua error when that conversion is not possible.
			Transform[] editorExtraBounds = ToLua.CheckObjectArray<Transform>(L, 2);
			item.editorExtraBounds = editorExtraBounds;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index editorExtraBounds on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same conversion as set_editorExtraBounds, but it assigns editorIgnoreBounds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_editorIgnoreBounds(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			tk2dUIItem item = (tk2dUIItem)obj;
			Transform[] editorIgnoreBounds = ToLua.CheckObjectArray<Transform>(L, 2);
			item.editorIgnoreBounds = editorIgnoreBounds;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index editorIgnoreBounds on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Applies a Lua += or -= on OnDown. Unlike the property setters, this one type-checks the
	/// receiver with CheckObject, so a wrong object in slot 1 becomes a Lua error before the event
	/// is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnDown(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			// Only userdata in slot 2 is taken as an EventObject. A plain function or other value
			// means Lua tried to assign the event directly, which the else branch rejects.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// luaL_throw reports the error and its result is returned at once, so the
				// add/remove code below never runs with a null eventObject.
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnDown' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			// op records whether Lua combined the placeholder with + or -. For example,
			// item.OnDown = item.OnDown + f arrives with EventOp.Add and subscribes f.
			if (eventObject.op == EventOp.Add)
			{
				// func is cast to the event's delegate type. If it holds another type, the cast
				// throws and the catch turns that into a Lua error.
				Action action = (Action)eventObject.func;
				item.OnDown += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action action = (Action)eventObject.func;
				item.OnDown -= action;
			}
			// When op is neither Add nor Sub, neither branch runs and the setter still returns 0
			// without changing the event.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// OnUp version of the event setter. The checks and Add/Sub handling match set_OnDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnUp(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnUp' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action action = (Action)eventObject.func;
				item.OnUp += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action action = (Action)eventObject.func;
				item.OnUp -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Subscribes or unsubscribes an Action on OnClick, depending on the EventObject's op.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnClick(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnClick' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action action = (Action)eventObject.func;
				item.OnClick += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action action = (Action)eventObject.func;
				item.OnClick -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Event setter for OnRelease. Direct assignment of a non-userdata value is rejected with the
	/// event's name in the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnRelease(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnRelease' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action action = (Action)eventObject.func;
				item.OnRelease += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action action = (Action)eventObject.func;
				item.OnRelease -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Event setter for OnHoverOver, using the same Add/Sub handling with an Action delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnHoverOver(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOver' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action action = (Action)eventObject.func;
				item.OnHoverOver += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action action = (Action)eventObject.func;
				item.OnHoverOver -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Event setter for OnHoverOut. An EventObject whose op is neither Add nor Sub leaves the event
	/// as it was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnHoverOut(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOut' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action action = (Action)eventObject.func;
				item.OnHoverOut += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action action = (Action)eventObject.func;
				item.OnHoverOut -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// UIItem-variant event setter: the same flow as set_OnDown, except that func is cast to
	/// Action&lt;tk2dUIItem&gt; to match the placeholder from get_OnDownUIItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnDownUIItem(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnDownUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The Action<tk2dUIItem> cast must match the delegate type of the EventObject. A
				// plain Action would throw here and be reported as a Lua error.
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnDownUIItem += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnDownUIItem -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes an Action&lt;tk2dUIItem&gt; on OnUpUIItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnUpUIItem(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnUpUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnUpUIItem += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnUpUIItem -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Adds or removes an Action&lt;tk2dUIItem&gt; on OnClickUIItem, following the same userdata
	/// check and op dispatch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnClickUIItem(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnClickUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnClickUIItem += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnClickUIItem -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Event setter for OnReleaseUIItem with the Action&lt;tk2dUIItem&gt; delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnReleaseUIItem(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnReleaseUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnReleaseUIItem += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnReleaseUIItem -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Event setter for OnHoverOverUIItem. Direct assignment from Lua is refused, and only += or -=
	/// results are applied.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnHoverOverUIItem(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOverUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnHoverOverUIItem += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnHoverOverUIItem -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Event setter for OnHoverOutUIItem. An exception during the cast or the subscription is
	/// converted to a Lua error by the catch below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnHoverOutUIItem(IntPtr L)
	{
		int result;
		try
		{
			tk2dUIItem item = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOutUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnHoverOutUIItem += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<tk2dUIItem> action = (Action<tk2dUIItem>)eventObject.func;
				item.OnHoverOutUIItem -= action;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
