/*
 * Exposes EasyTouch's two-finger and UI events and its configuration fields to Lua through ToLua
 * callbacks. Event getters push a fresh EventObject that carries only the handler's delegate type,
 * and they report one result. Instance setters take the EasyTouch object from Lua stack slot 1 and
 * the new value from slot 2, assign it, and report zero results. The On_Cancel setter instead
 * takes an EventObject from slot 2 and adds or removes its function on the static event, depending
 * on its op. Every exception is caught and turned into a Lua error through toluaL_exception rather
 * than being left to propagate out of the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using HedgehogTeam.EasyTouch;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// Event getter: Lua never sees the event's current subscribers, only a token naming
	/// DragStart2FingersHandler, so reading this member gives nothing that can be invoked or
	/// inspected for listeners.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_DragStart2Fingers(IntPtr L)
	{
		// A new EventObject is allocated on every read, so two reads in Lua yield distinct objects
		// that hold the same delegate type.
		ToLua.Push(L, new EventObject(typeof(EasyTouch.DragStart2FingersHandler)));
		// The return value is the count of results left on the Lua stack, here the single pushed
		// EventObject.
		return 1;
	}

	/// <summary>
	/// Same shape as the drag-start getter; only the delegate type stored in the token differs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_Drag2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.Drag2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_DragEnd2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.DragEnd2FingersHandler)));
		return 1;
	}

	/// <summary>
	/// The swipe getters follow the drag ones exactly; start, move and end each get their own
	/// handler type, so a token for one phase carries a different type from the others.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_SwipeStart2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.SwipeStart2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_Swipe2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.Swipe2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_SwipeEnd2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.SwipeEnd2FingersHandler)));
		return 1;
	}

	/// <summary>
	/// Event token for the readiness handler type; like the others it takes no arguments from the
	/// stack and ignores slot 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_EasyTouchIsReady(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.EasyTouchIsReadyHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_OverUIElement(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.OverUIElementHandler)));
		return 1;
	}

	/// <summary>
	/// The last event getter in this file; it mirrors the two before it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On_UIElementTouchUp(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(EasyTouch.UIElementTouchUpHandler)));
		return 1;
	}

	/// <summary>
	/// Instance setter pattern used by every set_ method below except On_Cancel: slot 1 is the
	/// EasyTouch being indexed, slot 2 the value being assigned, and the method pushes nothing
	/// back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enable(IntPtr L)
	{
		// Declared outside the try so the catch can pass the target to the error path; if reading
		// slot 1 throws, obj is still null there.
		object obj = null;

		try
		{
			// Reads whatever sits in slot 1 without a type check; the cast on the next line is
			// what rejects non-EasyTouch values by throwing InvalidCastException into the catch.
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			// The value must be a Lua boolean; a number or string in slot 2 is rejected here
			// before the field is touched, so a failed call leaves enable unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable = arg0;
			// Zero results: a Lua assignment statement expects nothing back.
			return 0;
		}
		catch (Exception e)
		{
			// Hands the exception, the target read so far and a message naming the field to ToLua,
			// which turns them into a Lua error and returns the count to hand back.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enableRemote(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableRemote = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableRemote on a nil value");
		}
	}

	/// <summary>
	/// Enum-valued setter: the value is read as a GesturePriority object rather than as a number or
	/// boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_gesturePriority(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			// CheckObject is given the enum type, and the result is unboxed with a cast, so a
			// value of another type fails either in the check or in the unboxing and lands in the
			// catch.
			EasyTouch.GesturePriority arg0 = (EasyTouch.GesturePriority)ToLua.CheckObject(L, 2, typeof(EasyTouch.GesturePriority));
			o.gesturePriority = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gesturePriority on a nil value");
		}
	}

	/// <summary>
	/// Float setters read a Lua number and narrow it before assigning.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_StationaryTolerance(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			// luaL_checknumber yields a double, and the explicit cast narrows it, so 0.1 becomes
			// the nearest float and a value such as 1e40 becomes positive infinity instead of
			// failing.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.StationaryTolerance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StationaryTolerance on a nil value");
		}
	}

	/// <summary>
	/// Same double-to-float path as StationaryTolerance; no range check is made, so zero or
	/// negative times are stored as given.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_longTapTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.longTapTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index longTapTime on a nil value");
		}
	}

	/// <summary>
	/// Same numeric path; whatever number Lua passes is stored as the swipe tolerance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_swipeTolerance(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.swipeTolerance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index swipeTolerance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_minPinchLength(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.minPinchLength = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index minPinchLength on a nil value");
		}
	}

	/// <summary>
	/// Same numeric path as the other float setters, including the narrowing on overflow.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_minTwistAngle(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.minTwistAngle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index minTwistAngle on a nil value");
		}
	}

	/// <summary>
	/// Enum setter for double-tap detection, read the same way as gesturePriority.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_doubleTapDetection(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			EasyTouch.DoubleTapDetection arg0 = (EasyTouch.DoubleTapDetection)ToLua.CheckObject(L, 2, typeof(EasyTouch.DoubleTapDetection));
			o.doubleTapDetection = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index doubleTapDetection on a nil value");
		}
	}

	/// <summary>
	/// Float setter; the narrowing and the lack of a range check match longTapTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_doubleTapTime(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.doubleTapTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index doubleTapTime on a nil value");
		}
	}

	/// <summary>
	/// Boolean setter in the same form as set_enable; a non-boolean slot 2 leaves alwaysSendSwipe
	/// as it was.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_alwaysSendSwipe(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.alwaysSendSwipe = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index alwaysSendSwipe on a nil value");
		}
	}

	/// <summary>
	/// The next four boolean setters each write one independent flag; this code sets no ordering
	/// between them and never sets one flag from another.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enable2FingersGesture(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable2FingersGesture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable2FingersGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enableTwist(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableTwist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableTwist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enablePinch(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enablePinch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enablePinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enable2FingersSwipe(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable2FingersSwipe = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable2FingersSwipe on a nil value");
		}
	}

	/// <summary>
	/// Enum setter for the two-finger pick method, checked against its own nested enum type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_twoFingerPickMethod(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			EasyTouch.TwoFingerPickMethod arg0 = (EasyTouch.TwoFingerPickMethod)ToLua.CheckObject(L, 2, typeof(EasyTouch.TwoFingerPickMethod));
			o.twoFingerPickMethod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index twoFingerPickMethod on a nil value");
		}
	}

	/// <summary>
	/// Collection setter: slot 2 must hold a List of ECamera, and the field is replaced as a whole
	/// rather than having items added.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_touchCameras(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			// Only the exact generic type List<ECamera> is requested; a Lua table or a list of
			// another element type does not satisfy the check and ends in the catch.
			List<ECamera> arg0 = (List<ECamera>)ToLua.CheckObject(L, 2, typeof(List<ECamera>));
			o.touchCameras = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index touchCameras on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_autoSelect(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.autoSelect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoSelect on a nil value");
		}
	}

	/// <summary>
	/// Layer-mask setter: the value is converted by ToLayerMask instead of going through a Check
	/// call, so ToLua's conversion decides which Lua values are accepted.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_pickableLayers3D(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			o.pickableLayers3D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pickableLayers3D on a nil value");
		}
	}

	/// <summary>
	/// Boolean setter for the 2D flag, independent of the 2D layer mask set below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enable2D(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable2D on a nil value");
		}
	}

	/// <summary>
	/// Same ToLayerMask conversion as the 3D layers, written to the 2D field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_pickableLayers2D(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			o.pickableLayers2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pickableLayers2D on a nil value");
		}
	}

	/// <summary>
	/// The boolean setters from here to enabledNGuiMode all share the set_enable shape; only the
	/// field name and the error text differ.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_autoUpdatePickedObject(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.autoUpdatePickedObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoUpdatePickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_allowUIDetection(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.allowUIDetection = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index allowUIDetection on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enableUIMode(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableUIMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableUIMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_autoUpdatePickedUI(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.autoUpdatePickedUI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoUpdatePickedUI on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enabledNGuiMode(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enabledNGuiMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabledNGuiMode on a nil value");
		}
	}

	/// <summary>
	/// Layer-mask setter for the NGUI layers, using the same conversion as the pickable layers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_nGUILayers(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			o.nGUILayers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nGUILayers on a nil value");
		}
	}

	/// <summary>
	/// Collection setter like touchCameras, but the list must be List&lt;Camera&gt;, not
	/// List&lt;ECamera&gt;; a list of the wrong element type fails.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_nGUICameras(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			List<Camera> arg0 = (List<Camera>)ToLua.CheckObject(L, 2, typeof(List<Camera>));
			o.nGUICameras = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nGUICameras on a nil value");
		}
	}

	/// <summary>
	/// Boolean setter for the simulation flag; its form is the same as the other boolean setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enableSimulation(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableSimulation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableSimulation on a nil value");
		}
	}

	/// <summary>
	/// KeyCode setter: the value is checked against Unity's KeyCode enum and unboxed, as with the
	/// EasyTouch enums.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_twistKey(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			KeyCode arg0 = (KeyCode)ToLua.CheckObject(L, 2, typeof(KeyCode));
			o.twistKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index twistKey on a nil value");
		}
	}

	/// <summary>
	/// Same KeyCode path as twistKey, written to the swipe key.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_swipeKey(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			KeyCode arg0 = (KeyCode)ToLua.CheckObject(L, 2, typeof(KeyCode));
			o.swipeKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index swipeKey on a nil value");
		}
	}

	/// <summary>
	/// The five inspector flags below are plain boolean setters with the same checks and error
	/// handling as set_enable.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_showGuiInspector(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showGuiInspector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showGuiInspector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_showSelectInspector(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showSelectInspector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSelectInspector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_showGestureInspector(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showGestureInspector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showGestureInspector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_showTwoFingerInspector(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showTwoFingerInspector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showTwoFingerInspector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_showSecondFingerInspector(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showSecondFingerInspector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSecondFingerInspector on a nil value");
		}
	}

	/// <summary>
	/// Texture setter using the generic CheckObject overload, which checks slot 2 against Texture.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_secondFingerTexture(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			Texture arg0 = (Texture)ToLua.CheckObject<Texture>(L, 2);
			o.secondFingerTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index secondFingerTexture on a nil value");
		}
	}

	/// <summary>
	/// Static-event setter: no instance is read, so slot 1 is ignored and there is no obj to report
	/// on failure.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Cancel(IntPtr L)
	{
		try
		{
			// Starts null and is assigned only in the userdata branch; the other branch returns
			// before the null could be dereferenced.
			EventObject arg0 = null;

			// Only userdata is accepted; assigning a Lua function or nil directly is not userdata
			// and is rejected with the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// If the userdata is not an EventObject, this cast throws and the catch reports
				// it.
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Cancel' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// The op chooses subscribe or unsubscribe; an op that is neither Add nor Sub falls
			// through, changes nothing and still returns 0.
			if (arg0.op == EventOp.Add)
			{
				// The stored func is cast to TouchCancelHandler; a delegate of another type throws
				// InvalidCastException before the event is touched.
				EasyTouch.On_Cancel += (EasyTouch.TouchCancelHandler)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				// Standard delegate removal: it drops the last matching entry, and removing a
				// handler that was never added leaves On_Cancel unchanged.
				EasyTouch.On_Cancel -= (EasyTouch.TouchCancelHandler)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			// Unlike the instance setters, no target object or field message is passed, because
			// this path never reads one.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
