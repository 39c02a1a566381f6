using System;
using LuaInterface;

// The delegate types of the Electric wraps.
public partial class DelegateFactory
{
	public System.Action<bool> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) => 
			{
				return ;
			};
		}
		else
		{
			if (flag == false)
			{
				DelegateFactory.System_Action_bool_Event obj = new DelegateFactory.System_Action_bool_Event(func);
				System.Action<bool> action = new System.Action<bool>(obj.Call);
				obj.method = action.Method;
				return action;
			}
			else
			{
				DelegateFactory.System_Action_bool_Event obj = new DelegateFactory.System_Action_bool_Event(func, self);
				System.Action<bool> action = new System.Action<bool>(obj.CallWithSelf);
				obj.method = action.Method;
				return action;
			}
		}
	}

	bool Check_System_Action_bool(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<bool>), L, pos);
	}

	void Push_System_Action_bool(System.IntPtr L, System.Action<bool> o)
	{
		ToLua.Push(L, o);
	}

	class System_Action_bool_Event : LuaDelegate
	{
		public System_Action_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(bool param0)
		{
			func.Call(self, param0);
		}
	}

	public System.Action<Beat> System_Action_Beat(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) => 
			{
				return ;
			};
		}
		else
		{
			if (flag == false)
			{
				DelegateFactory.System_Action_Beat_Event obj = new DelegateFactory.System_Action_Beat_Event(func);
				System.Action<Beat> action = new System.Action<Beat>(obj.Call);
				obj.method = action.Method;
				return action;
			}
			else
			{
				DelegateFactory.System_Action_Beat_Event obj = new DelegateFactory.System_Action_Beat_Event(func, self);
				System.Action<Beat> action = new System.Action<Beat>(obj.CallWithSelf);
				obj.method = action.Method;
				return action;
			}
		}
	}

	bool Check_System_Action_Beat(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<Beat>), L, pos);
	}

	void Push_System_Action_Beat(System.IntPtr L, System.Action<Beat> o)
	{
		ToLua.Push(L, o);
	}

	class System_Action_Beat_Event : LuaDelegate
	{
		public System_Action_Beat_Event(LuaFunction func) : base(func) { }
		public System_Action_Beat_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Beat param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(Beat param0)
		{
			func.Call(self, param0);
		}
	}

	public System.Action<OnsetType,Onset> System_Action_OnsetType_Onset(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1) => 
			{
				return ;
			};
		}
		else
		{
			if (flag == false)
			{
				DelegateFactory.System_Action_OnsetType_Onset_Event obj = new DelegateFactory.System_Action_OnsetType_Onset_Event(func);
				System.Action<OnsetType,Onset> action = new System.Action<OnsetType,Onset>(obj.Call);
				obj.method = action.Method;
				return action;
			}
			else
			{
				DelegateFactory.System_Action_OnsetType_Onset_Event obj = new DelegateFactory.System_Action_OnsetType_Onset_Event(func, self);
				System.Action<OnsetType,Onset> action = new System.Action<OnsetType,Onset>(obj.CallWithSelf);
				obj.method = action.Method;
				return action;
			}
		}
	}

	bool Check_System_Action_OnsetType_Onset(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<OnsetType,Onset>), L, pos);
	}

	void Push_System_Action_OnsetType_Onset(System.IntPtr L, System.Action<OnsetType,Onset> o)
	{
		ToLua.Push(L, o);
	}

	class System_Action_OnsetType_Onset_Event : LuaDelegate
	{
		public System_Action_OnsetType_Onset_Event(LuaFunction func) : base(func) { }
		public System_Action_OnsetType_Onset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(OnsetType param0, Onset param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(OnsetType param0, Onset param1)
		{
			func.Call(self, param0, param1);
		}
	}
}
