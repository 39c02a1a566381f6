/*
 * Binds BraveRix.Electric.DefaultCharacter to Lua: Register declares it as a class derived from
 * Character and maps Lua names to the static callbacks below. Each callback reads its arguments
 * from the Lua stack, where slot 1 is the character itself, calls the matching member and returns
 * the number of values it pushed. Method callbacks check the argument count first; field accessors
 * read slot 1 with ToLua.ToObject and a plain cast. Any exception is caught and handed to
 * LuaDLL.toluaL_exception, whose result becomes the callback's return value.
 */
using System;
using LuaInterface;

public class BraveRix_Electric_DefaultCharacterWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered until EndClass belongs to this class; the second type names its
		// base.
		L.BeginClass(typeof(BraveRix.Electric.DefaultCharacter), typeof(BraveRix.Electric.Character));
		L.RegFunction("Update", Update);
		L.RegFunction("AttachLua", AttachLua);
		L.RegFunction("DeattachLua", DeattachLua);
		L.RegFunction("StartGame", StartGame);
		L.RegFunction("Idle", Idle);
		L.RegFunction("Move", Move);
		L.RegFunction("Jump", Jump);
		L.RegFunction("Die", Die);
		L.RegFunction("DeadParticleEmit", DeadParticleEmit);
		L.RegFunction("SetDirector", SetDirector);
		L.RegFunction("SetMoveParticleCollisionEnable", SetMoveParticleCollisionEnable);
		L.RegFunction("SetAnimationSpeed", SetAnimationSpeed);
		L.RegFunction("GetRotate", GetRotate);
		// __eq is the Lua metamethod for ==, routed to op_Equality so two references compare with
		// Unity's Object equality.
		L.RegFunction("__eq", op_Equality);
		// __tostring feeds Lua's tostring through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each field is registered with a getter and a setter, so Lua can both read and assign it.
		L.RegVar("player", get_player, set_player);
		L.RegVar("faceDirection", get_faceDirection, set_faceDirection);
		L.RegVar("playerMain", get_playerMain, set_playerMain);
		L.RegVar("playerEfx", get_playerEfx, set_playerEfx);
		L.RegVar("playerShadow", get_playerShadow, set_playerShadow);
		L.RegVar("moveParticleEmit", get_moveParticleEmit, set_moveParticleEmit);
		L.RegVar("moveParticle", get_moveParticle, set_moveParticle);
		L.RegVar("jumpParticleEmit", get_jumpParticleEmit, set_jumpParticleEmit);
		L.RegVar("jumpParticle", get_jumpParticle, set_jumpParticle);
		L.RegVar("jumpScale", get_jumpScale, set_jumpScale);
		L.RegVar("normalScale", get_normalScale, set_normalScale);
		L.RegVar("deadParticleEmit", get_deadParticleEmit, set_deadParticleEmit);
		L.RegVar("deadParticle", get_deadParticle, set_deadParticle);
		L.RegVar("totalTimeRotate", get_totalTimeRotate, set_totalTimeRotate);
		L.EndClass();
	}

	/// <summary>
	/// Lua calls it as obj:Update(), so the count of 1 is the character alone; any extra argument
	/// fails the check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// The count is checked before anything is read, so a wrong count is reported before
			// the character is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<DefaultCharacter> validates slot 1 as the character; the cast then
			// matches its return type.
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects the character and a Lua table; CheckLuaTable validates slot 2 before the table is
	/// handed to AttachLua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AttachLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			LuaInterface.LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.AttachLua(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no argument besides the character and pushes nothing, hence the return of 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeattachLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			obj.DeattachLua();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only slot 1 is read; returning 0 tells Lua the call has no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartGame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			obj.StartGame();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Idle on the character from slot 1; a value there of another type fails CheckObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Idle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			obj.Idle();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Move takes no Lua arguments; the count of 1 is only self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Move(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			obj.Move();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 arrives as a Lua number and is narrowed to float, and slot 3 is turned into an Action
	/// by CheckDelegate. A call like obj:Jump(1.5, onDone) fills all three slots.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Jump(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			// luaL_checknumber returns a double, so 1.25 arrives exactly as 1.25f while 0.1 is
			// rounded to the nearest float.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			// The Action built here is passed to Jump as its second argument.
			System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			obj.Jump(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks one of three Die overloads by argument count, self included: obj:Die(true) gives 2 and
	/// calls Die(bool), obj:Die(true, 0.5) gives 3 and calls Die(bool, float), and adding a
	/// function gives 4 and calls Die(bool, float, Action).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Die(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of values on the stack, which here is the argument count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.Die(arg0);
				return 0;
			}
			else if (count == 3)
			{
				BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// Only the 3- and 4-argument branches read slot 3, as a float.
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				obj.Die(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
				// The 4-argument branch adds an Action built from slot 4.
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.Die(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count, such as obj:Die() with 1, returns through luaL_throw with a
				// message naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.Electric.DefaultCharacter.Die");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to DeadParticleEmit with no arguments and no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeadParticleEmit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			obj.DeadParticleEmit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The single number in slot 2 is narrowed from double to float before the call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDirector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDirector(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// luaL_checkboolean reads slot 2 as the flag passed on.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMoveParticleCollisionEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMoveParticleCollisionEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one numeric speed in slot 2; obj:SetAnimationSpeed(2) passes 2.0f.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAnimationSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAnimationSpeed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The only method here with a result: the float goes back as a Lua number and 1 is returned so
	/// Lua receives it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRotate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)ToLua.CheckObject<BraveRix.Electric.DefaultCharacter>(L, 1);
			System.Single o = obj.GetRotate();
			// lua_pushnumber stores the float as a Lua number, a double, without loss.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both operands are cast to UnityEngine.Object, so Unity's == applies and a destroyed object
	/// equals null; an operand that is not a UnityEngine.Object makes the cast throw, which the
	/// catch reports.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This == resolves to UnityEngine.Object's operator because both variables are typed
			// as UnityEngine.Object.
			bool o = arg0 == arg1;
			// The result goes back as a Lua boolean, and 1 reports one result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 1 is read with ToObject and a direct cast rather than CheckObject, and o lives outside
	/// the try so the catch can pass it along with a message for the nil case.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_player(IntPtr L)
	{
		// o starts null so the catch can still report when ToObject itself throws.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			BraveRix.Electric.PlayerController ret = obj.player;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The exception, the object from slot 1 and a field-specific message all go to
			// toluaL_exception.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index player on a nil value");
		}
	}

	/// <summary>
	/// The new PlayerController is taken from slot 2 and type-checked by CheckObject before
	/// assignment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_player(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			BraveRix.Electric.PlayerController arg0 = (BraveRix.Electric.PlayerController)ToLua.CheckObject<BraveRix.Electric.PlayerController>(L, 2);
			obj.player = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index player on a nil value");
		}
	}

	/// <summary>
	/// The enum value goes to Lua through the general ToLua.Push, not as a plain integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_faceDirection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			BraveRix.Electric.DefaultCharacter.FaceDirection ret = obj.faceDirection;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index faceDirection on a nil value");
		}
	}

	/// <summary>
	/// The enum is checked through the non-generic CheckObject with its Type, then unboxed by the
	/// cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_faceDirection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			BraveRix.Electric.DefaultCharacter.FaceDirection arg0 = (BraveRix.Electric.DefaultCharacter.FaceDirection)ToLua.CheckObject(L, 2, typeof(BraveRix.Electric.DefaultCharacter.FaceDirection));
			obj.faceDirection = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index faceDirection on a nil value");
		}
	}

	/// <summary>
	/// Pushes the Transform reference; returning 1 yields it as the field value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playerMain(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.Transform ret = obj.playerMain;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerMain on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must pass CheckObject&lt;Transform&gt;; slot 1 is the character being assigned to.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playerMain(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.playerMain = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerMain on a nil value");
		}
	}

	/// <summary>
	/// Same access path as playerMain, for the playerEfx Transform.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playerEfx(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.Transform ret = obj.playerEfx;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerEfx on a nil value");
		}
	}

	/// <summary>
	/// Assigns the checked Transform from slot 2 to playerEfx.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playerEfx(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.playerEfx = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerEfx on a nil value");
		}
	}

	/// <summary>
	/// Reads playerShadow from the character in slot 1 and pushes it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playerShadow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.Transform ret = obj.playerShadow;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerShadow on a nil value");
		}
	}

	/// <summary>
	/// If slot 1 is not a DefaultCharacter the cast throws before slot 2 is read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_playerShadow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.playerShadow = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playerShadow on a nil value");
		}
	}

	/// <summary>
	/// The int count is pushed with lua_pushinteger, so Lua sees an integer-valued number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_moveParticleEmit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Int32 ret = obj.moveParticleEmit;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveParticleEmit on a nil value");
		}
	}

	/// <summary>
	/// The Lua number is cast from double to int, which truncates toward zero: 2.7 is stored as 2
	/// and -2.7 as -2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_moveParticleEmit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.moveParticleEmit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveParticleEmit on a nil value");
		}
	}

	/// <summary>
	/// Pushes the ParticleSystem component held in moveParticle.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_moveParticle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.ParticleSystem ret = obj.moveParticle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveParticle on a nil value");
		}
	}

	/// <summary>
	/// Replaces moveParticle with the ParticleSystem checked from slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_moveParticle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)ToLua.CheckObject<UnityEngine.ParticleSystem>(L, 2);
			obj.moveParticle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveParticle on a nil value");
		}
	}

	/// <summary>
	/// Same integer path as moveParticleEmit, reading jumpParticleEmit.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_jumpParticleEmit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Int32 ret = obj.jumpParticleEmit;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpParticleEmit on a nil value");
		}
	}

	/// <summary>
	/// Fractions are dropped by the int cast, so 3.9 stores 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_jumpParticleEmit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.jumpParticleEmit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpParticleEmit on a nil value");
		}
	}

	/// <summary>
	/// Returns the jump ParticleSystem reference to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_jumpParticle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.ParticleSystem ret = obj.jumpParticle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpParticle on a nil value");
		}
	}

	/// <summary>
	/// Stores the ParticleSystem from slot 2 into jumpParticle.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_jumpParticle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)ToLua.CheckObject<UnityEngine.ParticleSystem>(L, 2);
			obj.jumpParticle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpParticle on a nil value");
		}
	}

	/// <summary>
	/// The float field is widened to double by lua_pushnumber without loss.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_jumpScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Single ret = obj.jumpScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpScale on a nil value");
		}
	}

	/// <summary>
	/// Narrowing the double to float rounds to the nearest float, so 0.1 is stored as about
	/// 0.100000001.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_jumpScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.jumpScale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index jumpScale on a nil value");
		}
	}

	/// <summary>
	/// Reads normalScale as a Lua number carrying the float's exact value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_normalScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Single ret = obj.normalScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index normalScale on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber requires slot 2 to be a number, or a string convertible to one, before the
	/// cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_normalScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.normalScale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index normalScale on a nil value");
		}
	}

	/// <summary>
	/// Pushes the integer deadParticleEmit value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_deadParticleEmit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Int32 ret = obj.deadParticleEmit;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadParticleEmit on a nil value");
		}
	}

	/// <summary>
	/// Stored after the same truncating int cast as the other emit counts.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_deadParticleEmit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.deadParticleEmit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadParticleEmit on a nil value");
		}
	}

	/// <summary>
	/// Returns the ParticleSystem held in deadParticle.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_deadParticle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.ParticleSystem ret = obj.deadParticle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadParticle on a nil value");
		}
	}

	/// <summary>
	/// Assigns deadParticle from slot 2 after the type check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_deadParticle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)ToLua.CheckObject<UnityEngine.ParticleSystem>(L, 2);
			obj.deadParticle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deadParticle on a nil value");
		}
	}

	/// <summary>
	/// Exposes the float totalTimeRotate as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_totalTimeRotate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Single ret = obj.totalTimeRotate;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index totalTimeRotate on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 is narrowed to float and stored in totalTimeRotate; nothing is pushed, so 0 is
	/// returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_totalTimeRotate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BraveRix.Electric.DefaultCharacter obj = (BraveRix.Electric.DefaultCharacter)o;
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.totalTimeRotate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index totalTimeRotate on a nil value");
		}
	}
}
