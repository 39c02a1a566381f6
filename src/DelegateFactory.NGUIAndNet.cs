/*
 * Turns Lua functions into typed C# delegates for NGUI widget callbacks, scroll and list hooks,
 * network command handlers and a few System generic delegates, and gives each delegate type
 * matching check and push helpers. Each create method follows one pattern. A null function yields
 * an inert lambda of the right type. Otherwise a per-type _Event wrapper is built around the
 * function, plus the self table only when flag is true, and its Call or CallWithSelf method is
 * bound as the returned delegate after its MethodInfo is written back onto the wrapper. Check
 * methods defer to TypeChecker.CheckDelegateType and push methods to ToLua.Push.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;
using UnityEngine;
using BraveRix;

public partial class DelegateFactory
{
    // Create DelegateFactory
    public UIInput.OnValidate UIInput_OnValidate(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function is not treated as an error: the caller still gets a non-null delegate of
        // the requested type that does nothing, so code invoking the result never meets a null
        // reference from this path.
        if (func == null)
        {
            return (string param0, int param1, char param2) =>
            {
                // default(char) is '\0', so the placeholder returns the null character whatever
                // string, int and char it receives.
                return default(char);
            };
        }
        // flag alone picks the binding; self is ignored when flag is false, even if it is
        // non-null.
        if (!flag)
        {
            // The wrapper holds func, and the delegate built on the next line keeps the wrapper
            // alive for as long as the delegate itself is referenced.
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func);
            // This method group conversion creates an instance delegate whose target is the
            // wrapper. Call must match the OnValidate signature exactly, or this line does not
            // compile, which ties each _Event type to one delegate type.
            UIInput.OnValidate result = target.Call;
            // result.Method is the MethodInfo of Call. Storing it on the wrapper records which of
            // its two entry points this delegate runs; the other branch stores CallWithSelf
            // instead.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same steps as the branch above, but self is handed to the wrapper too. Only func was
            // null-checked, so a null self is passed on unchanged.
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func, self);
            // CallWithSelf has the same OnValidate signature as Call; the table is not a delegate
            // parameter but state captured in the wrapper.
            UIInput.OnValidate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIInput_OnValidate(IntPtr L, int pos)
    {
        // Returns TypeChecker's verdict unchanged for the value at pos on L, measured against the
        // OnValidate delegate type.
        return TypeChecker.CheckDelegateType(typeof(UIInput.OnValidate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIInput_OnValidate(IntPtr L, UIInput.OnValidate o)
    {
        // Overload resolution picks the ToLua.Push overload at compile time from o's declared
        // type, not from the runtime delegate.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIScrollView.OnDragNotification UIScrollView_OnDragNotification(LuaFunction func, LuaTable self, bool flag)
    {
        // For parameterless void delegates like this one, the placeholder is an empty lambda; the
        // bare return only ends the body.
        if (func == null)
        {
            return () =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Without flag the wrapper gets func only, and the parameterless Call is bound as
            // OnDragNotification.
            UIScrollView_OnDragNotification_Event target = new UIScrollView_OnDragNotification_Event(func);
            UIScrollView.OnDragNotification result = target.Call;
            // Records Call as the bound method, matching the delegate just created.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self is captured here and CallWithSelf is bound; the resulting
            // delegate still takes no arguments.
            UIScrollView_OnDragNotification_Event target = new UIScrollView_OnDragNotification_Event(func, self);
            UIScrollView.OnDragNotification result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIScrollView_OnDragNotification(IntPtr L, int pos)
    {
        // Same check as the other helpers, against UIScrollView.OnDragNotification.
        return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnDragNotification), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIScrollView_OnDragNotification(IntPtr L, UIScrollView.OnDragNotification o)
    {
        // Passes the delegate on as is; any wrapper it targets travels with it.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIPopupList.LegacyEvent UIPopupList_LegacyEvent(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder ignores its string argument, null included, and returns nothing.
            return (string param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must take a single string to bind as LegacyEvent here.
            UIPopupList_LegacyEvent_Event target = new UIPopupList_LegacyEvent_Event(func);
            UIPopupList.LegacyEvent result = target.Call;
            // Stores Call's MethodInfo on the wrapper before the delegate leaves this method.
            target.method = result.Method;
            return result;
        }
        else
        {
            // The self table captured here is the caller's reference; the wrapper is created fresh
            // on every call, so two calls with one func give two distinct delegates.
            UIPopupList_LegacyEvent_Event target = new UIPopupList_LegacyEvent_Event(func, self);
            UIPopupList.LegacyEvent result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIPopupList_LegacyEvent(IntPtr L, int pos)
    {
        // Checks the value at pos against UIPopupList.LegacyEvent.
        return TypeChecker.CheckDelegateType(typeof(UIPopupList.LegacyEvent), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIPopupList_LegacyEvent(IntPtr L, UIPopupList.LegacyEvent o)
    {
        // Pushes the LegacyEvent delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIEventListener.VoidDelegate UIEventListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder accepts a GameObject, null included, and does nothing with it.
            return (GameObject param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // One wrapper per call: asking twice for the same func yields two delegates with
            // different targets, which .NET delegate equality treats as unequal, so removing one
            // from an event will not remove the other.
            UIEventListener_VoidDelegate_Event target = new UIEventListener_VoidDelegate_Event(func);
            UIEventListener.VoidDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, CallWithSelf is bound; its signature still takes just the GameObject.
            UIEventListener_VoidDelegate_Event target = new UIEventListener_VoidDelegate_Event(func, self);
            UIEventListener.VoidDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIEventListener_VoidDelegate(IntPtr L, int pos)
    {
        // Checks against UIEventListener.VoidDelegate.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.VoidDelegate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIEventListener_VoidDelegate(IntPtr L, UIEventListener.VoidDelegate o)
    {
        // Pushes the VoidDelegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIEventListener.BoolDelegate UIEventListener_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder drops both the GameObject and the bool and returns nothing.
            return (GameObject param0, bool param1) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept a GameObject and a bool to bind as BoolDelegate.
            UIEventListener_BoolDelegate_Event target = new UIEventListener_BoolDelegate_Event(func);
            UIEventListener.BoolDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            UIEventListener_BoolDelegate_Event target = new UIEventListener_BoolDelegate_Event(func, self);
            UIEventListener.BoolDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIEventListener_BoolDelegate(IntPtr L, int pos)
    {
        // Checks against UIEventListener.BoolDelegate.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.BoolDelegate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIEventListener_BoolDelegate(IntPtr L, UIEventListener.BoolDelegate o)
    {
        // Pushes the BoolDelegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIEventListener.FloatDelegate UIEventListener_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder ignores the GameObject and the float, NaN and infinities included.
            return (GameObject param0, float param1) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept a GameObject and a float to bind as FloatDelegate.
            UIEventListener_FloatDelegate_Event target = new UIEventListener_FloatDelegate_Event(func);
            UIEventListener.FloatDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            UIEventListener_FloatDelegate_Event target = new UIEventListener_FloatDelegate_Event(func, self);
            UIEventListener.FloatDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIEventListener_FloatDelegate(IntPtr L, int pos)
    {
        // Checks against UIEventListener.FloatDelegate.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.FloatDelegate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIEventListener_FloatDelegate(IntPtr L, UIEventListener.FloatDelegate o)
    {
        // Pushes the FloatDelegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIEventListener.VectorDelegate UIEventListener_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Vector2 is a struct, so the placeholder receives its own copy of the value; it is
            // discarded.
            return (GameObject param0, Vector2 param1) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept a GameObject and a Vector2 to bind as VectorDelegate.
            UIEventListener_VectorDelegate_Event target = new UIEventListener_VectorDelegate_Event(func);
            UIEventListener.VectorDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            UIEventListener_VectorDelegate_Event target = new UIEventListener_VectorDelegate_Event(func, self);
            UIEventListener.VectorDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIEventListener_VectorDelegate(IntPtr L, int pos)
    {
        // Checks against UIEventListener.VectorDelegate.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.VectorDelegate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIEventListener_VectorDelegate(IntPtr L, UIEventListener.VectorDelegate o)
    {
        // Pushes the VectorDelegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIEventListener.ObjectDelegate UIEventListener_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder takes two GameObjects, either may be null, and ignores both.
            return (GameObject param0, GameObject param1) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept two GameObjects to bind as ObjectDelegate.
            UIEventListener_ObjectDelegate_Event target = new UIEventListener_ObjectDelegate_Event(func);
            UIEventListener.ObjectDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            UIEventListener_ObjectDelegate_Event target = new UIEventListener_ObjectDelegate_Event(func, self);
            UIEventListener.ObjectDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIEventListener_ObjectDelegate(IntPtr L, int pos)
    {
        // Checks against UIEventListener.ObjectDelegate.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.ObjectDelegate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIEventListener_ObjectDelegate(IntPtr L, UIEventListener.ObjectDelegate o)
    {
        // Pushes the ObjectDelegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIEventListener.KeyCodeDelegate UIEventListener_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // KeyCode is a Unity enum; the placeholder ignores it, including values that match no
            // named member.
            return (GameObject param0, KeyCode param1) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept a GameObject and a KeyCode to bind as KeyCodeDelegate.
            UIEventListener_KeyCodeDelegate_Event target = new UIEventListener_KeyCodeDelegate_Event(func);
            UIEventListener.KeyCodeDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            UIEventListener_KeyCodeDelegate_Event target = new UIEventListener_KeyCodeDelegate_Event(func, self);
            UIEventListener.KeyCodeDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIEventListener_KeyCodeDelegate(IntPtr L, int pos)
    {
        // Checks against UIEventListener.KeyCodeDelegate.
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.KeyCodeDelegate), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIEventListener_KeyCodeDelegate(IntPtr L, UIEventListener.KeyCodeDelegate o)
    {
        // Pushes the KeyCodeDelegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public EventDelegate.Callback EventDelegate_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // EventDelegate.Callback takes nothing and returns nothing, so the placeholder is an
            // empty body.
            return () =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must take no arguments to bind as EventDelegate.Callback.
            EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func);
            EventDelegate.Callback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func, self);
            EventDelegate.Callback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_EventDelegate_Callback(IntPtr L, int pos)
    {
        // Checks against EventDelegate.Callback.
        return TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback), L, pos);
    }

    // Push Delegate Funcs
    private void Push_EventDelegate_Callback(IntPtr L, EventDelegate.Callback o)
    {
        // Pushes the Callback through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public Predicate<EventDelegate> System_Predicate_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Boolean) is false, so the placeholder matches no element. Used with
            // List<T>.Find it yields null, and with RemoveAll it removes nothing.
            return (EventDelegate param0) =>
            {
                return default(Boolean);
            };
        }
        if (!flag)
        {
            // Call must take an EventDelegate and return bool to bind as Predicate<EventDelegate>.
            System_Predicate_EventDelegate_Event target = new System_Predicate_EventDelegate_Event(func);
            Predicate<EventDelegate> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured; CallWithSelf must also return bool.
            System_Predicate_EventDelegate_Event target = new System_Predicate_EventDelegate_Event(func, self);
            Predicate<EventDelegate> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_System_Predicate_EventDelegate(IntPtr L, int pos)
    {
        // The closed generic type Predicate<EventDelegate> is the one checked, not an open
        // Predicate<>.
        return TypeChecker.CheckDelegateType(typeof(Predicate<EventDelegate>), L, pos);
    }

    // Push Delegate Funcs
    private void Push_System_Predicate_EventDelegate(IntPtr L, Predicate<EventDelegate> o)
    {
        // Pushes the predicate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public Action<EventDelegate> System_Action_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder takes an EventDelegate, null included, and ignores it.
            return (EventDelegate param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept one EventDelegate to bind as Action<EventDelegate>.
            System_Action_EventDelegate_Event target = new System_Action_EventDelegate_Event(func);
            Action<EventDelegate> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            System_Action_EventDelegate_Event target = new System_Action_EventDelegate_Event(func, self);
            Action<EventDelegate> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_System_Action_EventDelegate(IntPtr L, int pos)
    {
        // Checks against the closed type Action<EventDelegate>.
        return TypeChecker.CheckDelegateType(typeof(Action<EventDelegate>), L, pos);
    }

    // Push Delegate Funcs
    private void Push_System_Action_EventDelegate(IntPtr L, Action<EventDelegate> o)
    {
        // Pushes the action through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public Comparison<EventDelegate> System_Comparison_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Int32) is 0, so the placeholder reports every pair as equal. List<T>.Sort
            // with it gives no defined order, since that sort is not stable.
            return (EventDelegate param0, EventDelegate param1) =>
            {
                return default(Int32);
            };
        }
        if (!flag)
        {
            // Call must take two EventDelegates and return int to bind as
            // Comparison<EventDelegate>.
            System_Comparison_EventDelegate_Event target = new System_Comparison_EventDelegate_Event(func);
            Comparison<EventDelegate> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured; CallWithSelf must also return int.
            System_Comparison_EventDelegate_Event target = new System_Comparison_EventDelegate_Event(func, self);
            Comparison<EventDelegate> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_System_Comparison_EventDelegate(IntPtr L, int pos)
    {
        // Checks against the closed type Comparison<EventDelegate>.
        return TypeChecker.CheckDelegateType(typeof(Comparison<EventDelegate>), L, pos);
    }

    // Push Delegate Funcs
    private void Push_System_Comparison_EventDelegate(IntPtr L, Comparison<EventDelegate> o)
    {
        // Pushes the comparison through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public SuperScrollListWrapper.OnItemRefresh SuperScrollListWrapper_OnItemRefresh(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder takes a GameObject and an int, negative or zero included, and
            // ignores both.
            return (GameObject param0, int param1) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept a GameObject and an int to bind as OnItemRefresh.
            SuperScrollListWrapper_OnItemRefresh_Event target = new SuperScrollListWrapper_OnItemRefresh_Event(func);
            SuperScrollListWrapper.OnItemRefresh result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            SuperScrollListWrapper_OnItemRefresh_Event target = new SuperScrollListWrapper_OnItemRefresh_Event(func, self);
            SuperScrollListWrapper.OnItemRefresh result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_SuperScrollListWrapper_OnItemRefresh(IntPtr L, int pos)
    {
        // Checks against SuperScrollListWrapper.OnItemRefresh.
        return TypeChecker.CheckDelegateType(typeof(SuperScrollListWrapper.OnItemRefresh), L, pos);
    }

    // Push Delegate Funcs
    private void Push_SuperScrollListWrapper_OnItemRefresh(IntPtr L, SuperScrollListWrapper.OnItemRefresh o)
    {
        // Pushes the OnItemRefresh delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public SuperScrollListWrapper.OnLastLine SuperScrollListWrapper_OnLastLine(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // OnLastLine has no parameters, so the placeholder is an empty body.
            return () =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must take no arguments to bind as OnLastLine.
            SuperScrollListWrapper_OnLastLine_Event target = new SuperScrollListWrapper_OnLastLine_Event(func);
            SuperScrollListWrapper.OnLastLine result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            SuperScrollListWrapper_OnLastLine_Event target = new SuperScrollListWrapper_OnLastLine_Event(func, self);
            SuperScrollListWrapper.OnLastLine result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_SuperScrollListWrapper_OnLastLine(IntPtr L, int pos)
    {
        // Checks against SuperScrollListWrapper.OnLastLine.
        return TypeChecker.CheckDelegateType(typeof(SuperScrollListWrapper.OnLastLine), L, pos);
    }

    // Push Delegate Funcs
    private void Push_SuperScrollListWrapper_OnLastLine(IntPtr L, SuperScrollListWrapper.OnLastLine o)
    {
        // Pushes the OnLastLine delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public SpringPanel.OnFinished SpringPanel_OnFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder for SpringPanel.OnFinished does nothing.
            return () =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must take no arguments to bind as SpringPanel.OnFinished.
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func);
            SpringPanel.OnFinished result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func, self);
            SpringPanel.OnFinished result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_SpringPanel_OnFinished(IntPtr L, int pos)
    {
        // Checks against SpringPanel.OnFinished.
        return TypeChecker.CheckDelegateType(typeof(SpringPanel.OnFinished), L, pos);
    }

    // Push Delegate Funcs
    private void Push_SpringPanel_OnFinished(IntPtr L, SpringPanel.OnFinished o)
    {
        // Pushes the OnFinished delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UICenterOnChild.OnCenterCallback UICenterOnChild_OnCenterCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder takes a GameObject, null included, and ignores it.
            return (GameObject param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept one GameObject to bind as OnCenterCallback.
            UICenterOnChild_OnCenterCallback_Event target = new UICenterOnChild_OnCenterCallback_Event(func);
            UICenterOnChild.OnCenterCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            UICenterOnChild_OnCenterCallback_Event target = new UICenterOnChild_OnCenterCallback_Event(func, self);
            UICenterOnChild.OnCenterCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UICenterOnChild_OnCenterCallback(IntPtr L, int pos)
    {
        // Checks against UICenterOnChild.OnCenterCallback.
        return TypeChecker.CheckDelegateType(typeof(UICenterOnChild.OnCenterCallback), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UICenterOnChild_OnCenterCallback(IntPtr L, UICenterOnChild.OnCenterCallback o)
    {
        // Pushes the OnCenterCallback delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UIWrapContent.OnInitializeItem UIWrapContent_OnInitializeItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder takes a GameObject and two ints and ignores all three.
            return (GameObject param0, int param1, int param2) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept a GameObject and two ints, in that order, to bind as
            // OnInitializeItem.
            UIWrapContent_OnInitializeItem_Event target = new UIWrapContent_OnInitializeItem_Event(func);
            UIWrapContent.OnInitializeItem result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            UIWrapContent_OnInitializeItem_Event target = new UIWrapContent_OnInitializeItem_Event(func, self);
            UIWrapContent.OnInitializeItem result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UIWrapContent_OnInitializeItem(IntPtr L, int pos)
    {
        // Checks against UIWrapContent.OnInitializeItem.
        return TypeChecker.CheckDelegateType(typeof(UIWrapContent.OnInitializeItem), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UIWrapContent_OnInitializeItem(IntPtr L, UIWrapContent.OnInitializeItem o)
    {
        // Pushes the OnInitializeItem delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public UITable.OnReposition UITable_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder for UITable.OnReposition does nothing.
            return () =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must take no arguments to bind as OnReposition.
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func);
            UITable.OnReposition result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func, self);
            UITable.OnReposition result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_UITable_OnReposition(IntPtr L, int pos)
    {
        // Checks against UITable.OnReposition.
        return TypeChecker.CheckDelegateType(typeof(UITable.OnReposition), L, pos);
    }

    // Push Delegate Funcs
    private void Push_UITable_OnReposition(IntPtr L, UITable.OnReposition o)
    {
        // Pushes the OnReposition delegate through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public Action<LuaNetCmdPack> System_Action_BraveRix_LuaNetCmdPack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // LuaNetCmdPack resolves through the BraveRix using; the placeholder ignores the
            // packet, null included.
            return (LuaNetCmdPack param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept one LuaNetCmdPack to bind as Action<LuaNetCmdPack>.
            System_Action_BraveRix_LuaNetCmdPack_Event target = new System_Action_BraveRix_LuaNetCmdPack_Event(func);
            Action<LuaNetCmdPack> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            System_Action_BraveRix_LuaNetCmdPack_Event target = new System_Action_BraveRix_LuaNetCmdPack_Event(func, self);
            Action<LuaNetCmdPack> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_System_Action_BraveRix_LuaNetCmdPack(IntPtr L, int pos)
    {
        // Checks against the closed type Action<LuaNetCmdPack>, which is distinct from
        // Action<NetCmdPack> below even if the two packet types are related.
        return TypeChecker.CheckDelegateType(typeof(Action<LuaNetCmdPack>), L, pos);
    }

    // Push Delegate Funcs
    private void Push_System_Action_BraveRix_LuaNetCmdPack(IntPtr L, Action<LuaNetCmdPack> o)
    {
        // Pushes the action through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public Action<NetCmdPack> System_Action_BraveRix_NetCmdPack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder ignores the NetCmdPack, null included.
            return (NetCmdPack param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept one NetCmdPack to bind as Action<NetCmdPack>.
            System_Action_BraveRix_NetCmdPack_Event target = new System_Action_BraveRix_NetCmdPack_Event(func);
            Action<NetCmdPack> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same binding with self captured, through CallWithSelf.
            System_Action_BraveRix_NetCmdPack_Event target = new System_Action_BraveRix_NetCmdPack_Event(func, self);
            Action<NetCmdPack> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_System_Action_BraveRix_NetCmdPack(IntPtr L, int pos)
    {
        // Checks against the closed type Action<NetCmdPack>.
        return TypeChecker.CheckDelegateType(typeof(Action<NetCmdPack>), L, pos);
    }

    // Push Delegate Funcs
    private void Push_System_Action_BraveRix_NetCmdPack(IntPtr L, Action<NetCmdPack> o)
    {
        // Pushes the action through ToLua unchanged.
        ToLua.Push(L, o);
    }

    // Create DelegateFactory
    public Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder takes any int, zero or negative included, and ignores it.
            return (int param0) =>
            {
                return;
            };
        }
        if (!flag)
        {
            // Call must accept one int to bind as Action<int>.
            System_Action_int_Event target = new System_Action_int_Event(func);
            Action<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag set, self goes into the wrapper and CallWithSelf is bound.
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            Action<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    // Check Delegate Funcs
    private bool Check_System_Action_int(IntPtr L, int pos)
    {
        // Checks against the closed type Action<int>.
        return TypeChecker.CheckDelegateType(typeof(Action<int>), L, pos);
    }

    // Push Delegate Funcs
    private void Push_System_Action_int(IntPtr L, Action<int> o)
    {
        // Pushes the Action<int> through ToLua unchanged.
        ToLua.Push(L, o);
    }
}
