/*
 * Builds C# delegates for Spine, tk2d, EasyTouch and System delegate types out of Lua functions,
 * as one part of the DelegateFactory partial class used with ToLua. Every factory method follows
 * the same shape. A null func yields a do-nothing delegate with the right number of parameters.
 * Otherwise a per-type _Event wrapper is built around func, and also around self when flag is
 * true, and the wrapper's Call or CallWithSelf method becomes the returned delegate. Before
 * returning, each factory stores the bound method's MethodInfo in the wrapper's method field. The
 * types from System.Action<string> through TouchDownHandler also get a private Check_ helper,
 * which asks TypeChecker.CheckDelegateType about a Lua stack slot, and a Push_ helper that hands a
 * delegate to ToLua.Push.
 */
using System;
using UnityEngine;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Returns an Action&lt;string&gt; for func. When func is null the result is a no-op; otherwise
    /// it is a delegate bound to a new System_Action_string_Event. Only flag picks the binding:
    /// self reaches the wrapper only when flag is true, so a non-null self passed with flag false
    /// is dropped.
    /// </summary>
    public System.Action<System.String> System_Action_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		// A null func is not treated as an error. The caller still gets a usable delegate whose
		// every invocation does nothing, so it can be invoked without a null check. No _Event
		// wrapper stands behind this fallback.
		if (func == null)
		{
			return (param0) =>	{ };
		}
	
		// With flag false the wrapper is built from func alone and Call is bound. With flag true
		// it is built from func and self and CallWithSelf is bound. For example, flag=false with a
		// non-null self still gives the Call binding.
		if (!flag)
        {
            System_Action_string_Event target = new System_Action_string_Event(func);
            System.Action<System.String> result = target.Call;
            // Delegate.Method returns the MethodInfo of the method the delegate is bound to, here
            // Call. Storing it in target.method keeps the wrapper's record in step with the
            // binding this branch chose.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_string_Event target = new System_Action_string_Event(func, self);
            System.Action<System.String> result = target.CallWithSelf;
            // This branch does the same bookkeeping, but the MethodInfo recorded is
            // CallWithSelf's, so the field tells the two bindings apart.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Reports whether the Lua value at stack index pos in state L is acceptable as an
    /// Action&lt;string&gt;. The whole decision is left to TypeChecker.CheckDelegateType, called
    /// with that exact closed generic type.
    /// </summary>
    private bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.String>), L, pos);
    }

    /// <summary>
    /// Puts o on the Lua stack of L by calling ToLua.Push directly. This helper adds no checks or
    /// conversion of its own.
    /// </summary>
    private void Push_System_Action_string(IntPtr L, System.Action<System.String> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Texture2D counterpart of the string factory. With a null func the result takes one Texture2D
    /// and ignores it; a non-null func is wrapped in a System_Action_UnityEngine_Texture2D_Event.
    /// </summary>
    public System.Action<UnityEngine.Texture2D> System_Action_UnityEngine_Texture2D(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>	{ };
		}
	
		// flag alone decides the path, and self is read only in the else branch.
		if (!flag)
        {
            System_Action_UnityEngine_Texture2D_Event target = new System_Action_UnityEngine_Texture2D_Event(func);
            System.Action<UnityEngine.Texture2D> result = target.Call;
            // Records Call's MethodInfo on the wrapper before the delegate leaves this method.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_Texture2D_Event target = new System_Action_UnityEngine_Texture2D_Event(func, self);
            System.Action<UnityEngine.Texture2D> result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo instead, which matches the self-carrying binding.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for Action&lt;Texture2D&gt; at stack slot pos. The closed generic type passed here
    /// must match the delegate type the factory above returns.
    /// </summary>
    private bool Check_System_Action_UnityEngine_Texture2D(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Texture2D>), L, pos);
    }

    /// <summary>
    /// Forwards the Texture2D action to ToLua.Push unchanged.
    /// </summary>
    private void Push_System_Action_UnityEngine_Texture2D(IntPtr L, System.Action<UnityEngine.Texture2D> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Spine.AnimationState.TrackEntryDelegate. The one-parameter fallback below only
    /// compiles because this delegate takes a single argument and returns void.
    /// </summary>
    public Spine.AnimationState.TrackEntryDelegate Spine_AnimationState_TrackEntryDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the returned delegate accepts its one argument and does nothing.
			return (param0) =>	{ };
		}
	
		// Non-null func: the wrapper type is Spine_AnimationState_TrackEntryDelegate_Event, built
		// with or without self according to flag.
		if (!flag)
        {
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func);
            Spine.AnimationState.TrackEntryDelegate result = target.Call;
            // The wrapper keeps the MethodInfo of Call, the method actually bound in this branch.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_AnimationState_TrackEntryDelegate_Event target = new Spine_AnimationState_TrackEntryDelegate_Event(func, self);
            Spine.AnimationState.TrackEntryDelegate result = target.CallWithSelf;
            // Here the MethodInfo kept is CallWithSelf's.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks the Lua slot at pos against TrackEntryDelegate using TypeChecker.CheckDelegateType.
    /// </summary>
    private bool Check_Spine_AnimationState_TrackEntryDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryDelegate), L, pos);
    }

    /// <summary>
    /// Pushes a TrackEntryDelegate value through ToLua.Push.
    /// </summary>
    private void Push_Spine_AnimationState_TrackEntryDelegate(IntPtr L, Spine.AnimationState.TrackEntryDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Spine.AnimationState.TrackEntryEventDelegate. Unlike TrackEntryDelegate, this
    /// delegate takes two arguments, which is why the null fallback declares param0 and param1.
    /// </summary>
    public Spine.AnimationState.TrackEntryEventDelegate Spine_AnimationState_TrackEntryEventDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The two-argument no-op: both values are accepted and ignored, and nothing is
			// returned.
			return (param0, param1) =>	{ };
		}
	
		// The flag check matches the other factories: false binds Call on a func-only wrapper,
		// true binds CallWithSelf on a func-and-self wrapper.
		if (!flag)
        {
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func);
            Spine.AnimationState.TrackEntryEventDelegate result = target.Call;
            // Call's MethodInfo goes into the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_AnimationState_TrackEntryEventDelegate_Event target = new Spine_AnimationState_TrackEntryEventDelegate_Event(func, self);
            Spine.AnimationState.TrackEntryEventDelegate result = target.CallWithSelf;
            // CallWithSelf's MethodInfo goes into the wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for the two-argument TrackEntryEventDelegate at stack index pos.
    /// </summary>
    private bool Check_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryEventDelegate), L, pos);
    }

    /// <summary>
    /// Hands the TrackEntryEventDelegate to ToLua.Push.
    /// </summary>
    private void Push_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, Spine.AnimationState.TrackEntryEventDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Spine.Unity.UpdateBonesDelegate. It is a one-argument, void delegate, as the
    /// fallback shape shows.
    /// </summary>
    public Spine.Unity.UpdateBonesDelegate Spine_Unity_UpdateBonesDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a single-argument no-op.
			return (param0) =>	{ };
		}
	
		// Builds Spine_Unity_UpdateBonesDelegate_Event. Note that self is passed on only when flag
		// is true.
		if (!flag)
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func);
            Spine.Unity.UpdateBonesDelegate result = target.Call;
            // Stores the bound Call method on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func, self);
            Spine.Unity.UpdateBonesDelegate result = target.CallWithSelf;
            // Stores the bound CallWithSelf method on the wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks stack slot pos for an UpdateBonesDelegate via TypeChecker.
    /// </summary>
    private bool Check_Spine_Unity_UpdateBonesDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.UpdateBonesDelegate), L, pos);
    }

    /// <summary>
    /// Pushes the UpdateBonesDelegate via ToLua.Push.
    /// </summary>
    private void Push_Spine_Unity_UpdateBonesDelegate(IntPtr L, Spine.Unity.UpdateBonesDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the nested Spine.Unity.SkeletonRenderer.InstructionDelegate type. The wrapper
    /// class name flattens the nesting with underscores.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.InstructionDelegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Chooses between the func-only and func-plus-self wrappers of
		// Spine_Unity_SkeletonRenderer_InstructionDelegate_Event.
		if (!flag)
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = target.Call;
            // The MethodInfo of Call is recorded for this binding.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = target.CallWithSelf;
            // The MethodInfo of CallWithSelf is recorded for this binding.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for SkeletonRenderer.InstructionDelegate at stack index pos.
    /// </summary>
    private bool Check_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), L, pos);
    }

    /// <summary>
    /// Forwards the InstructionDelegate to ToLua.Push.
    /// </summary>
    private void Push_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.InstructionDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Spine.Unity.MeshGeneratorDelegate, a single-argument void delegate judging by
    /// its fallback.
    /// </summary>
    public Spine.Unity.MeshGeneratorDelegate Spine_Unity_MeshGeneratorDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is accepted and nothing happens.
			return (param0) =>	{ };
		}
	
		// Non-null func is wrapped in Spine_Unity_MeshGeneratorDelegate_Event. Only the true
		// branch hands the wrapper self.
		if (!flag)
        {
            Spine_Unity_MeshGeneratorDelegate_Event target = new Spine_Unity_MeshGeneratorDelegate_Event(func);
            Spine.Unity.MeshGeneratorDelegate result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_MeshGeneratorDelegate_Event target = new Spine_Unity_MeshGeneratorDelegate_Event(func, self);
            Spine.Unity.MeshGeneratorDelegate result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Asks TypeChecker whether slot pos holds something usable as a MeshGeneratorDelegate.
    /// </summary>
    private bool Check_Spine_Unity_MeshGeneratorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.MeshGeneratorDelegate), L, pos);
    }

    /// <summary>
    /// Pushes the MeshGeneratorDelegate through ToLua.Push.
    /// </summary>
    private void Push_Spine_Unity_MeshGeneratorDelegate(IntPtr L, Spine.Unity.MeshGeneratorDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for SkeletonRenderer.SkeletonRendererDelegate, another nested Spine type taking one
    /// argument.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// The wrapper class is Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event, and
		// flag selects its constructor and bound method.
		if (!flag)
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = target.Call;
            // Keeps Call's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for SkeletonRendererDelegate at stack index pos.
    /// </summary>
    private bool Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), L, pos);
    }

    /// <summary>
    /// Hands the SkeletonRendererDelegate to ToLua.Push.
    /// </summary>
    private void Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The only factory in this file whose delegate returns a value: Func&lt;string, bool&gt;. Its
    /// null fallback must therefore produce a bool, while the wrapper path returns whatever the
    /// bound Call or CallWithSelf returns.
    /// </summary>
    public System.Func<System.String, System.Boolean> System_Func_string_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// default(System.Boolean) is false, so calling the fallback with any string, for
			// example "abc", returns false.
			return (param0) =>	{ return default(System.Boolean); };
		}
	
		// Same flag split as the void factories. The returned Func is bound to the wrapper's
		// method, so its bool result comes from that method.
		if (!flag)
        {
            System_Func_string_bool_Event target = new System_Func_string_bool_Event(func);
            System.Func<System.String, System.Boolean> result = target.Call;
            // Records Call's MethodInfo, whose signature matches Func<string, bool>.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Func_string_bool_Event target = new System_Func_string_bool_Event(func, self);
            System.Func<System.String, System.Boolean> result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks slot pos against the closed type Func&lt;string, bool&gt;. A different generic
    /// argument order would name a different type.
    /// </summary>
    private bool Check_System_Func_string_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.String, System.Boolean>), L, pos);
    }

    /// <summary>
    /// Pushes the Func&lt;string, bool&gt; through ToLua.Push.
    /// </summary>
    private void Push_System_Func_string_bool(IntPtr L, System.Func<System.String, System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;tk2dBaseSprite&gt;, a single-argument action over a tk2d sprite type.
    /// </summary>
    public System.Action<tk2dBaseSprite> System_Action_tk2dBaseSprite(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the sprite argument is ignored.
			return (param0) =>	{ };
		}
	
		// Builds System_Action_tk2dBaseSprite_Event, passing self only when flag is true.
		if (!flag)
        {
            System_Action_tk2dBaseSprite_Event target = new System_Action_tk2dBaseSprite_Event(func);
            System.Action<tk2dBaseSprite> result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_tk2dBaseSprite_Event target = new System_Action_tk2dBaseSprite_Event(func, self);
            System.Action<tk2dBaseSprite> result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for Action&lt;tk2dBaseSprite&gt; at stack index pos.
    /// </summary>
    private bool Check_System_Action_tk2dBaseSprite(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dBaseSprite>), L, pos);
    }

    /// <summary>
    /// Pushes the Action&lt;tk2dBaseSprite&gt; via ToLua.Push.
    /// </summary>
    private void Push_System_Action_tk2dBaseSprite(IntPtr L, System.Action<tk2dBaseSprite> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the two-argument Action&lt;tk2dSpriteAnimator, tk2dSpriteAnimationClip&gt;. The
    /// fallback and the bound methods must all accept both arguments in that order.
    /// </summary>
    public System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip> System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: both arguments are accepted and ignored.
			return (param0, param1) =>	{ };
		}
	
		// Chooses the func-only or func-and-self form of
		// System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event.
		if (!flag)
        {
            System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event target = new System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event(func);
            System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip> result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event target = new System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event(func, self);
            System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip> result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks slot pos against the two-argument animator/clip action type.
    /// </summary>
    private bool Check_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip>), L, pos);
    }

    /// <summary>
    /// Pushes the two-argument animator/clip action through ToLua.Push.
    /// </summary>
    private void Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip(IntPtr L, System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the three-argument Action&lt;tk2dSpriteAnimator, tk2dSpriteAnimationClip,
    /// int&gt;. It differs from the previous factory only by the trailing Int32 parameter, which
    /// gives it a separate wrapper type.
    /// </summary>
    public System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32> System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a three-argument no-op. Calling it with (animator, clip, 5) simply
			// returns.
			return (param0, param1, param2) =>	{ };
		}
	
		// flag selects between the two constructors of
		// System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event.
		if (!flag)
        {
            System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event target = new System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event(func);
            System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32> result = target.Call;
            // Records Call's MethodInfo for the three-argument binding.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event target = new System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event(func, self);
            System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32> result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo for the three-argument binding.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for the three-argument action. Passing the two-argument type here would check
    /// against the wrong delegate.
    /// </summary>
    private bool Check_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32>), L, pos);
    }

    /// <summary>
    /// Pushes the three-argument action through ToLua.Push.
    /// </summary>
    private void Push_System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int(IntPtr L, System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;tk2dUIItem&gt;, a one-argument action.
    /// </summary>
    public System.Action<tk2dUIItem> System_Action_tk2dUIItem(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the item argument is ignored.
			return (param0) =>	{ };
		}
	
		// Builds System_Action_tk2dUIItem_Event, handing it self only when flag is true.
		if (!flag)
        {
            System_Action_tk2dUIItem_Event target = new System_Action_tk2dUIItem_Event(func);
            System.Action<tk2dUIItem> result = target.Call;
            // Keeps Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_tk2dUIItem_Event target = new System_Action_tk2dUIItem_Event(func, self);
            System.Action<tk2dUIItem> result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks slot pos for an Action&lt;tk2dUIItem&gt;.
    /// </summary>
    private bool Check_System_Action_tk2dUIItem(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<tk2dUIItem>), L, pos);
    }

    /// <summary>
    /// Pushes the Action&lt;tk2dUIItem&gt; via ToLua.Push.
    /// </summary>
    private void Push_System_Action_tk2dUIItem(IntPtr L, System.Action<tk2dUIItem> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// First of the EasyTouch handler factories. Each one targets a delegate nested in
    /// HedgehogTeam.EasyTouch.EasyTouch and takes one argument unless its fallback shows otherwise.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op for TouchCancelHandler.
			return (param0) =>	{ };
		}
	
		// flag=false binds Call on a func-only wrapper; flag=true binds CallWithSelf on a wrapper
		// that also holds self.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler result = target.Call;
            // Records Call's MethodInfo on the TouchCancelHandler wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo on the TouchCancelHandler wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for TouchCancelHandler at stack index pos.
    /// </summary>
    private bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler), L, pos);
    }

    /// <summary>
    /// Pushes a TouchCancelHandler through ToLua.Push.
    /// </summary>
    private void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Cancel2FingersHandler. It has the same single-argument shape as
    /// TouchCancelHandler but uses a separate wrapper class.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a single-argument no-op.
			return (param0) =>	{ };
		}
	
		// Picks the Cancel2FingersHandler wrapper constructor according to flag.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks slot pos against Cancel2FingersHandler.
    /// </summary>
    private bool Check_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler), L, pos);
    }

    /// <summary>
    /// Pushes the Cancel2FingersHandler via ToLua.Push.
    /// </summary>
    private void Push_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for TouchStartHandler, a one-argument void delegate.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// flag decides both which wrapper constructor runs and which method is bound.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler result = target.Call;
            // Call's MethodInfo is recorded.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler result = target.CallWithSelf;
            // CallWithSelf's MethodInfo is recorded.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Type test for TouchStartHandler at stack index pos.
    /// </summary>
    private bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler), L, pos);
    }

    /// <summary>
    /// Pushes the TouchStartHandler through ToLua.Push.
    /// </summary>
    private void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for TouchDownHandler, the last type in this file that also has Check_ and Push_
    /// helpers.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Builds HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event with or without self.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Checks slot pos against TouchDownHandler via TypeChecker.CheckDelegateType.
    /// </summary>
    private bool Check_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler), L, pos);
    }

    /// <summary>
    /// Hands the TouchDownHandler to ToLua.Push.
    /// </summary>
    private void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for TouchUpHandler. From here on the file holds only factory methods, with no Check_
    /// or Push_ companions.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// flag false binds Call; flag true binds CallWithSelf on a wrapper that also holds self.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler result = target.Call;
            // Keeps Call's MethodInfo on the TouchUpHandler wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo on the TouchUpHandler wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for the parameterless System.Action, placed among the EasyTouch factories.
    /// </summary>
    public System.Action System_Action(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the fallback takes no arguments, matching Action's empty parameter list,
			// and does nothing.
			return () =>	{ };
		}
	
		// Even a parameterless action still goes through System_Action_Event, so the self binding
		// is available here too.
		if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);
            System.Action result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func, self);
            System.Action result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SimpleTapHandler with the one-argument shape.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// flag selects the func-only or func-and-self SimpleTapHandler wrapper.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler result = target.Call;
            // Call's MethodInfo goes into target.method.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler result = target.CallWithSelf;
            // CallWithSelf's MethodInfo goes into target.method.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DoubleTapHandler. Its structure is identical to SimpleTapHandler's, but it has
    /// its own wrapper type.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler result = target.Call;
            // Stores the MethodInfo of the Call binding.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler result = target.CallWithSelf;
            // Stores the MethodInfo of the CallWithSelf binding.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for LongTapStartHandler, which takes one argument.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is accepted and ignored.
			return (param0) =>	{ };
		}
	
		// Builds the LongTapStartHandler wrapper, with self only when flag is true.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for LongTapHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler result = target.Call;
            // Keeps the bound Call method on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler result = target.CallWithSelf;
            // Keeps the bound CallWithSelf method on the wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for LongTapEndHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// flag alone decides whether self is captured by the LongTapEndHandler wrapper.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DragStartHandler, a single-argument handler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DragHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DragHandler HedgehogTeam_EasyTouch_EasyTouch_DragHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Chooses between the two DragHandler wrapper constructors using flag.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DragHandler result = target.Call;
            // Call's MethodInfo is recorded.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DragHandler result = target.CallWithSelf;
            // CallWithSelf's MethodInfo is recorded.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DragEndHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SwipeStartHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// flag false leaves self out of the SwipeStartHandler wrapper entirely.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SwipeHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler result = target.Call;
            // Keeps Call's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SwipeEndHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Picks the wrapper constructor and bound method from flag.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for TouchStart2FingersHandler, the first of the two-finger handler factories, each
    /// still taking one argument.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for TouchDown2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// flag selects between the func-only and func-and-self TouchDown2FingersHandler wrappers.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for TouchUp2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler result = target.Call;
            // Keeps the Call binding's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler result = target.CallWithSelf;
            // Keeps the CallWithSelf binding's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SimpleTap2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// flag decides whether self is stored in the SimpleTap2FingersHandler wrapper.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DoubleTap2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for LongTapStart2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Picks the wrapper form using flag; self is unused when flag is false.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for LongTap2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler result = target.Call;
            // Keeps Call's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo on the wrapper.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for LongTapEnd2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// flag chooses between the Call and CallWithSelf bindings of the LongTapEnd2FingersHandler
		// wrapper.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for TwistHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TwistHandler HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TwistHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TwistHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for TwistEndHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Builds the TwistEndHandler wrapper with or without self, as flag says.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for PinchHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.PinchHandler HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.PinchHandler result = target.Call;
            // Keeps the Call binding's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.PinchHandler result = target.CallWithSelf;
            // Keeps the CallWithSelf binding's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for PinchInHandler, which has its own wrapper type separate from PinchHandler's.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// flag false binds Call; flag true binds CallWithSelf.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for PinchOutHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for PinchEndHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// Chooses the PinchEndHandler wrapper constructor according to flag.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DragStart2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler result = target.Call;
            // Keeps Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for Drag2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// flag decides whether the Drag2FingersHandler wrapper holds self.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for DragEnd2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SwipeStart2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		// Selects the func-only or func-and-self SwipeStart2FingersHandler wrapper.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for Swipe2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler result = target.Call;
            // Keeps Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler result = target.CallWithSelf;
            // Keeps CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for SwipeEnd2FingersHandler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored.
			return (param0) =>	{ };
		}
	
		// flag picks the wrapper constructor and the bound method together, so the two always
		// agree.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for EasyTouchIsReadyHandler, the only EasyTouch delegate here with no parameters, as
    /// its empty-parameter fallback shows.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a parameterless no-op, the same shape as the System.Action fallback.
			return () =>	{ };
		}
	
		// Even without arguments, flag still chooses between the Call and CallWithSelf bindings.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for OverUIElementHandler, a one-argument handler.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: a one-argument no-op.
			return (param0) =>	{ };
		}
	
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler result = target.Call;
            // Stores Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler result = target.CallWithSelf;
            // Stores CallWithSelf's MethodInfo.
            target.method = result.Method;
            return result;
        }
	}

    /// <summary>
    /// Factory for UIElementTouchUpHandler, the last factory in this part of the class. It has the
    /// same structure as the others.
    /// </summary>
    public HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Null func: the argument is ignored and nothing is returned.
			return (param0) =>	{ };
		}
	
		// flag false builds the wrapper from func alone; flag true adds self and binds
		// CallWithSelf.
		if (!flag)
        {
            HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event(func);
            HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler result = target.Call;
            // Records Call's MethodInfo.
            target.method = result.Method;
            return result;
        }
        else
        {
            HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event(func, self);
            HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler result = target.CallWithSelf;
            // Records CallWithSelf's MethodInfo before returning.
            target.method = result.Method;
            return result;
        }
	}
}
