using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
	public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);
	public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
	static DelegateFactory factory = new DelegateFactory();

	public static void Init()
	{
		Register();
	}

	/// <summary>
	/// Fills the type -> factory table and hands ToLua the way to turn a Lua function into a delegate.
	/// </summary>
	public static void Register()
	{
		dict.Clear();
		dict.Add(typeof(UIInput.OnValidate), factory.UIInput_OnValidate);
		dict.Add(typeof(UIScrollView.OnDragNotification), factory.UIScrollView_OnDragNotification);
		dict.Add(typeof(UIPopupList.LegacyEvent), factory.UIPopupList_LegacyEvent);
		dict.Add(typeof(UIEventListener.VoidDelegate), factory.UIEventListener_VoidDelegate);
		dict.Add(typeof(UIEventListener.BoolDelegate), factory.UIEventListener_BoolDelegate);
		dict.Add(typeof(UIEventListener.FloatDelegate), factory.UIEventListener_FloatDelegate);
		dict.Add(typeof(UIEventListener.VectorDelegate), factory.UIEventListener_VectorDelegate);
		dict.Add(typeof(UIEventListener.ObjectDelegate), factory.UIEventListener_ObjectDelegate);
		dict.Add(typeof(UIEventListener.KeyCodeDelegate), factory.UIEventListener_KeyCodeDelegate);
		dict.Add(typeof(EventDelegate.Callback), factory.EventDelegate_Callback);
		dict.Add(typeof(Predicate<EventDelegate>), factory.System_Predicate_EventDelegate);
		dict.Add(typeof(Action<EventDelegate>), factory.System_Action_EventDelegate);
		dict.Add(typeof(Comparison<EventDelegate>), factory.System_Comparison_EventDelegate);
		dict.Add(typeof(SuperScrollListWrapper.OnItemRefresh), factory.SuperScrollListWrapper_OnItemRefresh);
		dict.Add(typeof(SuperScrollListWrapper.OnLastLine), factory.SuperScrollListWrapper_OnLastLine);
		dict.Add(typeof(SpringPanel.OnFinished), factory.SpringPanel_OnFinished);
		dict.Add(typeof(UICenterOnChild.OnCenterCallback), factory.UICenterOnChild_OnCenterCallback);
		dict.Add(typeof(UIWrapContent.OnInitializeItem), factory.UIWrapContent_OnInitializeItem);
		dict.Add(typeof(UITable.OnReposition), factory.UITable_OnReposition);
		dict.Add(typeof(Action<BraveRix.LuaNetCmdPack>), factory.System_Action_BraveRix_LuaNetCmdPack);
		dict.Add(typeof(Action<BraveRix.NetCmdPack>), factory.System_Action_BraveRix_NetCmdPack);
		dict.Add(typeof(Action<int>), factory.System_Action_int);
		dict.Add(typeof(System.Action<System.String>), factory.System_Action_string);
		dict.Add(typeof(System.Action<UnityEngine.Texture2D>), factory.System_Action_UnityEngine_Texture2D);
		dict.Add(typeof(Spine.AnimationState.TrackEntryDelegate), factory.Spine_AnimationState_TrackEntryDelegate);
		dict.Add(typeof(Spine.AnimationState.TrackEntryEventDelegate), factory.Spine_AnimationState_TrackEntryEventDelegate);
		dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), factory.Spine_Unity_UpdateBonesDelegate);
		dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), factory.Spine_Unity_SkeletonRenderer_InstructionDelegate);
		dict.Add(typeof(Spine.Unity.MeshGeneratorDelegate), factory.Spine_Unity_MeshGeneratorDelegate);
		dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), factory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
		dict.Add(typeof(System.Func<System.String, System.Boolean>), factory.System_Func_string_bool);
		dict.Add(typeof(System.Action<tk2dBaseSprite>), factory.System_Action_tk2dBaseSprite);
		dict.Add(typeof(System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip>), factory.System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip);
		dict.Add(typeof(System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32>), factory.System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int);
		dict.Add(typeof(System.Action<tk2dUIItem>), factory.System_Action_tk2dUIItem);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler);
		dict.Add(typeof(System.Action<UnityEngine.AudioClip>), factory.System_Action_UnityEngine_AudioClip);
		dict.Add(typeof(System.Action<long>), factory.System_Action_long);
		dict.Add(typeof(System.Action<UnityEngine.Object>), factory.System_Action_UnityEngine_Object);
		dict.Add(typeof(System.Action<UnityEngine.Object[]>), factory.System_Action_UnityEngine_Objects);
		dict.Add(typeof(System.Action<LuaFramework.TextAssetBuffer>), factory.System_Action_LuaFramework_TextAssetBuffer);
		dict.Add(typeof(System.Action<float>), factory.System_Action_float);
		dict.Add(typeof(System.Action<bool>), factory.System_Action_bool);
		dict.Add(typeof(System.Action<Beat>), factory.System_Action_Beat);
		dict.Add(typeof(System.Action<OnsetType,Onset>), factory.System_Action_OnsetType_Onset);
		dict.Add(typeof(System.Action<UnityEngine.Texture>), factory.System_Action_UnityEngine_Texture);
		dict.Add(typeof(System.Action<bool,float>), factory.System_Action_bool_float);
		dict.Add(typeof(System.Action<bool,UnityEngine.Texture>), factory.System_Action_bool_UnityEngine_Texture);
		dict.Add(typeof(UIPanel.OnGeometryUpdated), factory.UIPanel_OnGeometryUpdated);
		dict.Add(typeof(UIPanel.OnClippingMoved), factory.UIPanel_OnClippingMoved);
		dict.Add(typeof(UIPanel.OnCreateMaterial), factory.UIPanel_OnCreateMaterial);
		dict.Add(typeof(UIDrawCall.OnCreateDrawCall), factory.UIDrawCall_OnCreateDrawCall);
		dict.Add(typeof(UIWidget.OnDimensionsChanged), factory.UIWidget_OnDimensionsChanged);
		dict.Add(typeof(UIWidget.OnPostFillCallback), factory.UIWidget_OnPostFillCallback);
		dict.Add(typeof(UIDrawCall.OnRenderCallback), factory.UIDrawCall_OnRenderCallback);
		dict.Add(typeof(UIWidget.HitCheck), factory.UIWidget_HitCheck);
		dict.Add(typeof(UILabel.ModifierFunc), factory.UILabel_ModifierFunc);
		dict.Add(typeof(UIToggle.Validate), factory.UIToggle_Validate);
		dict.Add(typeof(UIProgressBar.OnDragFinished), factory.UIProgressBar_OnDragFinished);
		dict.Add(typeof(UIGrid.OnReposition), factory.UIGrid_OnReposition);
		dict.Add(typeof(System.Comparison<UnityEngine.Transform>), factory.System_Comparison_UnityEngine_Transform);
		dict.Add(typeof(System.Action), factory.System_Action);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DragHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwistHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TwistHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_PinchHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler);
		dict.Add(typeof(HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler), factory.HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler);
		ToLua.CreateDelegate = (t, func) => CreateDelegate(t, func);
	}

	public static Delegate CreateDelegate(Type t, LuaFunction func = null)
	{
		DelegateCreate Create = null;

		if (!dict.TryGetValue(t, out Create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
		}

		return Create(func, null, false);
	}

	public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
	{
		DelegateCreate Create = null;

		if (!dict.TryGetValue(t, out Create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
		}

		return Create(func, self, true);
	}

	/// <summary>
	/// Takes out of obj the first delegate that calls func; obj itself when there is none.
	/// </summary>
	public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
	{
		Delegate[] ds = obj.GetInvocationList();

		for (int i = 0; i < ds.Length; i++)
		{
			LuaDelegate ld = ds[i].Target as LuaDelegate;

			if (ld != null && ld.func == func)
			{
				return Delegate.Remove(obj, ds[i]);
			}
		}

		return obj;
	}

	/// <summary>
	/// Takes dg out of obj; a delegate made from a Lua function also matches another one made from the same LuaFunction and self.
	/// </summary>
	public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
	{
		LuaDelegate remove = dg.Target as LuaDelegate;

		if (remove == null)
		{
			return Delegate.Remove(obj, dg);
		}

		Delegate[] ds = obj.GetInvocationList();

		for (int i = 0; i < ds.Length; i++)
		{
			LuaDelegate ld = ds[i].Target as LuaDelegate;

			if (ld != null && ld.func == remove.func && ld.self == remove.self)
			{
				return Delegate.Remove(obj, ds[i]);
			}
		}

		return obj;
	}

	static R Result<R>(object[] ret)
	{
		object o = ret.Length > 0 ? ret[0] : null;
		return o == null ? default(R) : o is R ? (R)o : (R)Convert.ChangeType(o, typeof(R));
	}

	class UIInput_OnValidate_Event : LuaDelegate
	{
		public UIInput_OnValidate_Event(LuaFunction func) : base(func) { }
		public UIInput_OnValidate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public char Call(string param0, int param1, char param2)
		{
			return Result<char>(func.Call(new object[] { param0, param1, param2 }));
		}

		public char CallWithSelf(string param0, int param1, char param2)
		{
			return Result<char>(func.Call(new object[] { self, param0, param1, param2 }));
		}
	}

	class UIScrollView_OnDragNotification_Event : LuaDelegate
	{
		public UIScrollView_OnDragNotification_Event(LuaFunction func) : base(func) { }
		public UIScrollView_OnDragNotification_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UIPopupList_LegacyEvent_Event : LuaDelegate
	{
		public UIPopupList_LegacyEvent_Event(LuaFunction func) : base(func) { }
		public UIPopupList_LegacyEvent_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(string param0)
		{
			func.Call(self, param0);
		}
	}

	class UIEventListener_VoidDelegate_Event : LuaDelegate
	{
		public UIEventListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
		public UIEventListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.Call(self, param0);
		}
	}

	class UIEventListener_BoolDelegate_Event : LuaDelegate
	{
		public UIEventListener_BoolDelegate_Event(LuaFunction func) : base(func) { }
		public UIEventListener_BoolDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, bool param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, bool param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class UIEventListener_FloatDelegate_Event : LuaDelegate
	{
		public UIEventListener_FloatDelegate_Event(LuaFunction func) : base(func) { }
		public UIEventListener_FloatDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, float param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, float param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class UIEventListener_VectorDelegate_Event : LuaDelegate
	{
		public UIEventListener_VectorDelegate_Event(LuaFunction func) : base(func) { }
		public UIEventListener_VectorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class UIEventListener_ObjectDelegate_Event : LuaDelegate
	{
		public UIEventListener_ObjectDelegate_Event(LuaFunction func) : base(func) { }
		public UIEventListener_ObjectDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, UnityEngine.GameObject param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.GameObject param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class UIEventListener_KeyCodeDelegate_Event : LuaDelegate
	{
		public UIEventListener_KeyCodeDelegate_Event(LuaFunction func) : base(func) { }
		public UIEventListener_KeyCodeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, UnityEngine.KeyCode param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.KeyCode param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class EventDelegate_Callback_Event : LuaDelegate
	{
		public EventDelegate_Callback_Event(LuaFunction func) : base(func) { }
		public EventDelegate_Callback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class System_Predicate_EventDelegate_Event : LuaDelegate
	{
		public System_Predicate_EventDelegate_Event(LuaFunction func) : base(func) { }
		public System_Predicate_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(EventDelegate param0)
		{
			return Result<bool>(func.Call(new object[] { param0 }));
		}

		public bool CallWithSelf(EventDelegate param0)
		{
			return Result<bool>(func.Call(new object[] { self, param0 }));
		}
	}

	class System_Action_EventDelegate_Event : LuaDelegate
	{
		public System_Action_EventDelegate_Event(LuaFunction func) : base(func) { }
		public System_Action_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EventDelegate param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(EventDelegate param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Comparison_EventDelegate_Event : LuaDelegate
	{
		public System_Comparison_EventDelegate_Event(LuaFunction func) : base(func) { }
		public System_Comparison_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(EventDelegate param0, EventDelegate param1)
		{
			return Result<int>(func.Call(new object[] { param0, param1 }));
		}

		public int CallWithSelf(EventDelegate param0, EventDelegate param1)
		{
			return Result<int>(func.Call(new object[] { self, param0, param1 }));
		}
	}

	class SuperScrollListWrapper_OnItemRefresh_Event : LuaDelegate
	{
		public SuperScrollListWrapper_OnItemRefresh_Event(LuaFunction func) : base(func) { }
		public SuperScrollListWrapper_OnItemRefresh_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, int param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, int param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class SuperScrollListWrapper_OnLastLine_Event : LuaDelegate
	{
		public SuperScrollListWrapper_OnLastLine_Event(LuaFunction func) : base(func) { }
		public SuperScrollListWrapper_OnLastLine_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class SpringPanel_OnFinished_Event : LuaDelegate
	{
		public SpringPanel_OnFinished_Event(LuaFunction func) : base(func) { }
		public SpringPanel_OnFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UICenterOnChild_OnCenterCallback_Event : LuaDelegate
	{
		public UICenterOnChild_OnCenterCallback_Event(LuaFunction func) : base(func) { }
		public UICenterOnChild_OnCenterCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.Call(self, param0);
		}
	}

	class UIWrapContent_OnInitializeItem_Event : LuaDelegate
	{
		public UIWrapContent_OnInitializeItem_Event(LuaFunction func) : base(func) { }
		public UIWrapContent_OnInitializeItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, int param1, int param2)
		{
			func.Call(param0, param1, param2);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, int param1, int param2)
		{
			func.Call(new object[] { self, param0, param1, param2 });
		}
	}

	class UITable_OnReposition_Event : LuaDelegate
	{
		public UITable_OnReposition_Event(LuaFunction func) : base(func) { }
		public UITable_OnReposition_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class System_Action_BraveRix_LuaNetCmdPack_Event : LuaDelegate
	{
		public System_Action_BraveRix_LuaNetCmdPack_Event(LuaFunction func) : base(func) { }
		public System_Action_BraveRix_LuaNetCmdPack_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(BraveRix.LuaNetCmdPack param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(BraveRix.LuaNetCmdPack param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_BraveRix_NetCmdPack_Event : LuaDelegate
	{
		public System_Action_BraveRix_NetCmdPack_Event(LuaFunction func) : base(func) { }
		public System_Action_BraveRix_NetCmdPack_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(BraveRix.NetCmdPack param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(BraveRix.NetCmdPack param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_int_Event : LuaDelegate
	{
		public System_Action_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(int param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_string_Event : LuaDelegate
	{
		public System_Action_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(string param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_UnityEngine_Texture2D_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Texture2D_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Texture2D_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Texture2D param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.Texture2D param0)
		{
			func.Call(self, param0);
		}
	}

	class Spine_AnimationState_TrackEntryDelegate_Event : LuaDelegate
	{
		public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func) : base(func) { }
		public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Spine.TrackEntry param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(Spine.TrackEntry param0)
		{
			func.Call(self, param0);
		}
	}

	class Spine_AnimationState_TrackEntryEventDelegate_Event : LuaDelegate
	{
		public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func) : base(func) { }
		public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Spine.TrackEntry param0, Spine.Event param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(Spine.TrackEntry param0, Spine.Event param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
	{
		public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) { }
		public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Spine.Unity.ISkeletonAnimation param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(Spine.Unity.ISkeletonAnimation param0)
		{
			func.Call(self, param0);
		}
	}

	class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
	{
		public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) { }
		public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Spine.Unity.SkeletonRendererInstruction param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(Spine.Unity.SkeletonRendererInstruction param0)
		{
			func.Call(self, param0);
		}
	}

	class Spine_Unity_MeshGeneratorDelegate_Event : LuaDelegate
	{
		public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func) : base(func) { }
		public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Spine.Unity.MeshGeneratorBuffers param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(Spine.Unity.MeshGeneratorBuffers param0)
		{
			func.Call(self, param0);
		}
	}

	class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
	{
		public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }
		public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Spine.Unity.SkeletonRenderer param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(Spine.Unity.SkeletonRenderer param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Func_string_bool_Event : LuaDelegate
	{
		public System_Func_string_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(string param0)
		{
			return Result<bool>(func.Call(new object[] { param0 }));
		}

		public bool CallWithSelf(string param0)
		{
			return Result<bool>(func.Call(new object[] { self, param0 }));
		}
	}

	class System_Action_tk2dBaseSprite_Event : LuaDelegate
	{
		public System_Action_tk2dBaseSprite_Event(LuaFunction func) : base(func) { }
		public System_Action_tk2dBaseSprite_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(tk2dBaseSprite param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(tk2dBaseSprite param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event : LuaDelegate
	{
		public System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event(LuaFunction func) : base(func) { }
		public System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(tk2dSpriteAnimator param0, tk2dSpriteAnimationClip param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(tk2dSpriteAnimator param0, tk2dSpriteAnimationClip param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event : LuaDelegate
	{
		public System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event(LuaFunction func) : base(func) { }
		public System_Action_tk2dSpriteAnimator_tk2dSpriteAnimationClip_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(tk2dSpriteAnimator param0, tk2dSpriteAnimationClip param1, int param2)
		{
			func.Call(param0, param1, param2);
		}

		public void CallWithSelf(tk2dSpriteAnimator param0, tk2dSpriteAnimationClip param1, int param2)
		{
			func.Call(new object[] { self, param0, param1, param2 });
		}
	}

	class System_Action_tk2dUIItem_Event : LuaDelegate
	{
		public System_Action_tk2dUIItem_Event(LuaFunction func) : base(func) { }
		public System_Action_tk2dUIItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(tk2dUIItem param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(tk2dUIItem param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_UnityEngine_AudioClip_Event : LuaDelegate
	{
		public System_Action_UnityEngine_AudioClip_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_AudioClip_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.AudioClip param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.AudioClip param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_long_Event : LuaDelegate
	{
		public System_Action_long_Event(LuaFunction func) : base(func) { }
		public System_Action_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(long param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(long param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_UnityEngine_Object_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Object_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Object_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Object param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.Object param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_UnityEngine_Objects_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Objects_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Objects_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Object[] param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.Object[] param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_LuaFramework_TextAssetBuffer_Event : LuaDelegate
	{
		public System_Action_LuaFramework_TextAssetBuffer_Event(LuaFunction func) : base(func) { }
		public System_Action_LuaFramework_TextAssetBuffer_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaFramework.TextAssetBuffer param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(LuaFramework.TextAssetBuffer param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_float_Event : LuaDelegate
	{
		public System_Action_float_Event(LuaFunction func) : base(func) { }
		public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(float param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_UnityEngine_Texture_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Texture_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Texture_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Texture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.Texture param0)
		{
			func.Call(self, param0);
		}
	}

	class System_Action_bool_float_Event : LuaDelegate
	{
		public System_Action_bool_float_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, float param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(bool param0, float param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class System_Action_bool_UnityEngine_Texture_Event : LuaDelegate
	{
		public System_Action_bool_UnityEngine_Texture_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_UnityEngine_Texture_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, UnityEngine.Texture param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(bool param0, UnityEngine.Texture param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class UIPanel_OnGeometryUpdated_Event : LuaDelegate
	{
		public UIPanel_OnGeometryUpdated_Event(LuaFunction func) : base(func) { }
		public UIPanel_OnGeometryUpdated_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UIPanel_OnClippingMoved_Event : LuaDelegate
	{
		public UIPanel_OnClippingMoved_Event(LuaFunction func) : base(func) { }
		public UIPanel_OnClippingMoved_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UIPanel param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UIPanel param0)
		{
			func.Call(self, param0);
		}
	}

	class UIPanel_OnCreateMaterial_Event : LuaDelegate
	{
		public UIPanel_OnCreateMaterial_Event(LuaFunction func) : base(func) { }
		public UIPanel_OnCreateMaterial_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Material Call(UIWidget param0, UnityEngine.Material param1)
		{
			return Result<UnityEngine.Material>(func.Call(new object[] { param0, param1 }));
		}

		public UnityEngine.Material CallWithSelf(UIWidget param0, UnityEngine.Material param1)
		{
			return Result<UnityEngine.Material>(func.Call(new object[] { self, param0, param1 }));
		}
	}

	class UIDrawCall_OnCreateDrawCall_Event : LuaDelegate
	{
		public UIDrawCall_OnCreateDrawCall_Event(LuaFunction func) : base(func) { }
		public UIDrawCall_OnCreateDrawCall_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UIDrawCall param0, UnityEngine.MeshFilter param1, UnityEngine.MeshRenderer param2)
		{
			func.Call(param0, param1, param2);
		}

		public void CallWithSelf(UIDrawCall param0, UnityEngine.MeshFilter param1, UnityEngine.MeshRenderer param2)
		{
			func.Call(new object[] { self, param0, param1, param2 });
		}
	}

	class UIWidget_OnDimensionsChanged_Event : LuaDelegate
	{
		public UIWidget_OnDimensionsChanged_Event(LuaFunction func) : base(func) { }
		public UIWidget_OnDimensionsChanged_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UIWidget_OnPostFillCallback_Event : LuaDelegate
	{
		public UIWidget_OnPostFillCallback_Event(LuaFunction func) : base(func) { }
		public UIWidget_OnPostFillCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UIWidget param0, int param1, System.Collections.Generic.List<UnityEngine.Vector3> param2, System.Collections.Generic.List<UnityEngine.Vector2> param3, System.Collections.Generic.List<UnityEngine.Color> param4)
		{
			func.Call(new object[] { param0, param1, param2, param3, param4 });
		}

		public void CallWithSelf(UIWidget param0, int param1, System.Collections.Generic.List<UnityEngine.Vector3> param2, System.Collections.Generic.List<UnityEngine.Vector2> param3, System.Collections.Generic.List<UnityEngine.Color> param4)
		{
			func.Call(new object[] { self, param0, param1, param2, param3, param4 });
		}
	}

	class UIDrawCall_OnRenderCallback_Event : LuaDelegate
	{
		public UIDrawCall_OnRenderCallback_Event(LuaFunction func) : base(func) { }
		public UIDrawCall_OnRenderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Material param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(UnityEngine.Material param0)
		{
			func.Call(self, param0);
		}
	}

	class UIWidget_HitCheck_Event : LuaDelegate
	{
		public UIWidget_HitCheck_Event(LuaFunction func) : base(func) { }
		public UIWidget_HitCheck_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(UnityEngine.Vector3 param0)
		{
			return Result<bool>(func.Call(new object[] { param0 }));
		}

		public bool CallWithSelf(UnityEngine.Vector3 param0)
		{
			return Result<bool>(func.Call(new object[] { self, param0 }));
		}
	}

	class UILabel_ModifierFunc_Event : LuaDelegate
	{
		public UILabel_ModifierFunc_Event(LuaFunction func) : base(func) { }
		public UILabel_ModifierFunc_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public string Call(string param0)
		{
			return Result<string>(func.Call(new object[] { param0 }));
		}

		public string CallWithSelf(string param0)
		{
			return Result<string>(func.Call(new object[] { self, param0 }));
		}
	}

	class UIToggle_Validate_Event : LuaDelegate
	{
		public UIToggle_Validate_Event(LuaFunction func) : base(func) { }
		public UIToggle_Validate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(bool param0)
		{
			return Result<bool>(func.Call(new object[] { param0 }));
		}

		public bool CallWithSelf(bool param0)
		{
			return Result<bool>(func.Call(new object[] { self, param0 }));
		}
	}

	class UIProgressBar_OnDragFinished_Event : LuaDelegate
	{
		public UIProgressBar_OnDragFinished_Event(LuaFunction func) : base(func) { }
		public UIProgressBar_OnDragFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UIGrid_OnReposition_Event : LuaDelegate
	{
		public UIGrid_OnReposition_Event(LuaFunction func) : base(func) { }
		public UIGrid_OnReposition_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class System_Comparison_UnityEngine_Transform_Event : LuaDelegate
	{
		public System_Comparison_UnityEngine_Transform_Event(LuaFunction func) : base(func) { }
		public System_Comparison_UnityEngine_Transform_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(UnityEngine.Transform param0, UnityEngine.Transform param1)
		{
			return Result<int>(func.Call(new object[] { param0, param1 }));
		}

		public int CallWithSelf(UnityEngine.Transform param0, UnityEngine.Transform param1)
		{
			return Result<int>(func.Call(new object[] { self, param0, param1 }));
		}
	}

	class System_Action_Event : LuaDelegate
	{
		public System_Action_Event(LuaFunction func) : base(func) { }
		public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DragHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TwistHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_PinchHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.Call(self, param0);
		}
	}
}
