/*
 * Exposes the resource manager's loading, caching and validation calls to Lua through tolua.
 * Register builds a Lua class for the manager on top of the ABManager binding and maps each Lua
 * name to one static wrapper here. Each wrapper reads its arguments from the Lua stack, with slot
 * 1 holding the manager for every wrapper except CheckFirstPackage. Where one C# method has
 * several overloads, the wrapper picks one by argument count and, when counts collide, by the Lua
 * types of the later slots. It then calls the manager, pushes at most one result, and returns how
 * many it pushed. Argument shapes that match no branch raise an "invalid arguments" Lua error, and
 * a catch in every wrapper turns C# exceptions into Lua errors.
 */
using System;

/// <summary>
/// Keeps no state of its own. Every member is static and works only on the Lua state passed in, so
/// the same wrappers serve any number of Lua states.
/// </summary>
public class LuaFramework_ResourceManagerWrap
{
	/// <summary>
	/// Must run on a Lua state before Lua code can call any of these names. Each RegFunction
	/// between BeginClass and EndClass binds one Lua-visible name to one wrapper below. A call such
	/// as mgr:LoadAsset(name, cb) therefore reaches LoadAsset with mgr in slot 1, name in slot 2
	/// and cb in slot 3. A wrapper that is not registered here cannot be reached from Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming ABManager as the base type lets tolua chain the class metatables, so a lookup
		// that finds nothing in this class's table continues in the ABManager binding.
		L.BeginClass(typeof(LuaFramework.ResourceManager), typeof(LuaFramework.ABManager));
		L.RegFunction("CheckFirstPackage", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.CheckFirstPackage));
		L.RegFunction("Validation", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.Validation));
		L.RegFunction("InitializeBatchLoadSetUp", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.InitializeBatchLoadSetUp));
		L.RegFunction("ResetBatchLoadSetUp", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.ResetBatchLoadSetUp));
		L.RegFunction("LoadAsset", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAsset));
		L.RegFunction("LoadAllAssets", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAllAssets));
		L.RegFunction("LoadScene", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadScene));
		L.RegFunction("UnloadAssetBundle", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.UnloadAssetBundle));
		L.RegFunction("CheckResourceLocalCache", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.CheckResourceLocalCache));
		L.RegFunction("IsResourceLoading", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.IsResourceLoading));
		L.RegFunction("LoadTextAssetResource", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadTextAssetResource));
		L.RegFunction("LoadTextureResource", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadTextureResource));
		L.RegFunction("LoadAudioClipResource", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAudioClipResource));
		L.RegFunction("GetLoadingResourceCount", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.GetLoadingResourceCount));
		L.RegFunction("GetResourceObject", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.GetResourceObject));
		L.RegFunction("UnloadResource", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.UnloadResource));
		// Lua calls __eq only when both operands are userdata, so a comparison such as mgr == nil
		// is answered by Lua itself and never reaches op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.op_Equality));
		// tostring(mgr) uses tolua's shared op_ToString, so its text comes from the general tolua
		// formatting rather than from anything defined in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks each wrapper as a static callback that native Lua code calls directly.
	/// Every wrapper uses the LuaCSFunction calling convention: it takes the Lua state pointer and
	/// returns the number of values it left on the stack as results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckFirstPackage(IntPtr L)
	{
		// Becomes the count of values returned to Lua. It is 1 after a successful push, or the
		// value returned by the exception handler.
		int result;
		try
		{
			// The exact count of 1 means colon syntax fails here. mgr:CheckFirstPackage(name) puts
			// mgr in slot 1 and name in slot 2, giving 2 arguments, so Lua must call this with a
			// dot and the name only.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckFirstPackage is static on ResourceManager, so slot 1 is the game name, not a
			// manager instance. That is why only one argument is expected.
			string gameName = LuaInterface.ToLua.CheckString(L, 1);
			bool isFirstPackage = LuaFramework.ResourceManager.CheckFirstPackage(gameName);
			// Only the boolean is pushed, so Lua receives a single true or false.
			LuaInterface.LuaDLL.lua_pushboolean(L, isFirstPackage);
			result = 1;
		}
		catch (Exception e)
		{
			// Catches any C# exception raised by the manager call and reports it to Lua as an
			// error instead of returning normally.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Chooses among five Validation overloads. Three arguments take the defaults. Four arguments
	/// carry either a game id or a size. Five arguments carry game id plus size, or size plus
	/// progress count. Six arguments carry all three. Any other count, or a four- or five-argument
	/// call whose trailing slots fit no branch, reaches the error at the end.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Validation(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the manager in slot 1, so mgr:Validation(url, name) from Lua
			// gives 3 here.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string baseUrl = LuaInterface.ToLua.CheckString(L, 2);
				string gameName = LuaInterface.ToLua.CheckString(L, 3);
				// 1048576 is 1024 * 1024. This value and the trailing 8 are the defaults passed
				// for the parameters a shorter call leaves out. The six-argument form names them
				// filterWaitingUpdateSize and progressCount, so every shorter form must keep passing the same
				// pair or calls will behave differently depending on argument count.
				resourceManager.Validation(baseUrl, gameName, 1048576L, 8);
				result = 0;
				return result;
			}
			// Four arguments are ambiguous between a game id and a size filter. The first
			// matching type check wins, and an argument that satisfies both checks is treated as a
			// game id.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<int>(L, 4))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string baseUrl = LuaInterface.ToLua.CheckString(L, 2);
				string gameName = LuaInterface.ToLua.CheckString(L, 3);
				// The cast truncates toward zero, so a Lua value of 12.9 becomes game id 12. The
				// size and progress count still fall back to 1048576 and 8.
				int gameID = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				resourceManager.Validation(baseUrl, gameName, gameID, 1048576L, 8);
				result = 0;
				return result;
			}
			// A four-argument call reaches this branch only when slot 4 failed the int check
			// above, so a plain Lua number is read as a game id, never as a size filter. Keep
			// the int test before this one, or four-argument calls will start passing sizes
			// instead of game ids.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<long>(L, 4))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string baseUrl = LuaInterface.ToLua.CheckString(L, 2);
				string gameName = LuaInterface.ToLua.CheckString(L, 3);
				// Only the size comes from Lua in this branch. The progress count is still the
				// default 8, the same value the three-argument form uses.
				long filterWaitingUpdateSize = LuaInterface.LuaDLL.tolua_toint64(L, 4);
				resourceManager.Validation(baseUrl, gameName, filterWaitingUpdateSize, 8);
				result = 0;
				return result;
			}
			// In the five-argument forms the order of slots 4 and 5 picks the overload. Int then
			// long means game id then size, long then int means size then progress count. If both
			// checks could match, this int-first branch wins.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<int, long>(L, 4))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string baseUrl = LuaInterface.ToLua.CheckString(L, 2);
				string gameName = LuaInterface.ToLua.CheckString(L, 3);
				// The game id is read from slot 4 and the size from slot 5. The progress count is
				// not accepted in this shape, so it stays at 8.
				int gameID = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				long filterWaitingUpdateSize = LuaInterface.LuaDLL.tolua_toint64(L, 5);
				resourceManager.Validation(baseUrl, gameName, gameID, filterWaitingUpdateSize, 8);
				result = 0;
				return result;
			}
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<long, int>(L, 4))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string baseUrl = LuaInterface.ToLua.CheckString(L, 2);
				string gameName = LuaInterface.ToLua.CheckString(L, 3);
				long filterWaitingUpdateSize = LuaInterface.LuaDLL.tolua_toint64(L, 4);
				// The progress count is truncated like the game id, so 3.5 becomes 3. No game id
				// is passed in this shape, which selects the overload that lacks one.
				int progressCount = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				resourceManager.Validation(baseUrl, gameName, filterWaitingUpdateSize, progressCount);
				result = 0;
				return result;
			}
			// No type test runs for six arguments. Each slot is read with a check function
			// instead, so a wrongly typed slot raises an argument error for that slot rather than
			// the generic invalid-arguments message.
			if (count == 6)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string baseUrl = LuaInterface.ToLua.CheckString(L, 2);
				string gameName = LuaInterface.ToLua.CheckString(L, 3);
				// A fractional Lua number is truncated here, so 2.9 becomes game id 2.
				int gameID = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Unlike tolua_toint64 in the shorter forms, the check variant raises a Lua error
				// when slot 5 cannot be read as a 64-bit integer.
				long filterWaitingUpdateSize = LuaInterface.LuaDLL.tolua_checkint64(L, 5);
				int progressCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				resourceManager.Validation(baseUrl, gameName, gameID, filterWaitingUpdateSize, progressCount);
				result = 0;
				return result;
			}
			// Reached for counts outside 3 to 6, or for a call such as mgr:Validation(url, name,
			// "x"), whose slot 4 passes neither the int nor the long test.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.Validation");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Dispatches on argument count alone, from 3 to 8, with no type tests. Each extra argument
	/// fills the next parameter in order: step-finished callback, end callback, the two ratios,
	/// then self. Every slot is read with a check function, so a wrong type raises an argument
	/// error. Leaving a middle parameter out with nil does not work; the call must instead end
	/// before it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitializeBatchLoadSetUp(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				// The table is handed to the manager as a LuaTable reference and is not converted
				// or copied here.
				LuaInterface.LuaTable assetNameDictTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LuaInterface.LuaFunction batchLoadingProgressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				// The defaults 0.7 and 0.3 fill assetBundleLoadingProgressRatio and embeddedAssetLoadingProgressRatio when Lua omits them,
				// and they add up to 1.0. Each extra Lua argument replaces exactly one trailing
				// default, from left to right. Missing callbacks and the self table are passed as
				// null, so the manager must accept null for every optional slot.
				resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, batchLoadingProgressFunc, null, null, 0.7f, 0.3f, null);
				result = 0;
				return result;
			}
			if (count == 4)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				LuaInterface.LuaTable assetNameDictTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LuaInterface.LuaFunction batchLoadingProgressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction batchLoadingStepFinished = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				// The fourth argument is taken as the step-finished callback. The end callback
				// stays null.
				resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, batchLoadingProgressFunc, batchLoadingStepFinished, null, 0.7f, 0.3f, null);
				result = 0;
				return result;
			}
			if (count == 5)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				LuaInterface.LuaTable assetNameDictTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LuaInterface.LuaFunction batchLoadingProgressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction batchLoadingStepFinished = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				LuaInterface.LuaFunction batchLoadingEndFunc = LuaInterface.ToLua.CheckLuaFunction(L, 5);
				// All three callbacks come from Lua, and both ratios still use the 0.7 and 0.3
				// defaults.
				resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, batchLoadingProgressFunc, batchLoadingStepFinished, batchLoadingEndFunc, 0.7f, 0.3f, null);
				result = 0;
				return result;
			}
			if (count == 6)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				LuaInterface.LuaTable assetNameDictTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LuaInterface.LuaFunction batchLoadingProgressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction batchLoadingStepFinished = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				LuaInterface.LuaFunction batchLoadingEndFunc = LuaInterface.ToLua.CheckLuaFunction(L, 5);
				// luaL_checknumber yields a double, and the float cast rounds it, so a value such
				// as 0.7 may not be stored exactly.
				float assetBundleLoadingProgressRatio = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				// Only assetBundleLoadingProgressRatio comes from Lua here. embeddedAssetLoadingProgressRatio keeps its 0.3 default even
				// if the caller's assetBundleLoadingProgressRatio makes the pair no longer add up to 1.0.
				resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, batchLoadingProgressFunc, batchLoadingStepFinished, batchLoadingEndFunc, assetBundleLoadingProgressRatio, 0.3f, null);
				result = 0;
				return result;
			}
			if (count == 7)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				LuaInterface.LuaTable assetNameDictTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LuaInterface.LuaFunction batchLoadingProgressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction batchLoadingStepFinished = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				LuaInterface.LuaFunction batchLoadingEndFunc = LuaInterface.ToLua.CheckLuaFunction(L, 5);
				float assetBundleLoadingProgressRatio = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				// Both ratios pass through unchanged. The wrapper does not rescale them, so 0.5
				// and 0.5 reach the manager as given, and so do 0.8 and 0.8.
				float embeddedAssetLoadingProgressRatio = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, batchLoadingProgressFunc, batchLoadingStepFinished, batchLoadingEndFunc, assetBundleLoadingProgressRatio, embeddedAssetLoadingProgressRatio, null);
				result = 0;
				return result;
			}
			if (count == 8)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				LuaInterface.LuaTable assetNameDictTable = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LuaInterface.LuaFunction batchLoadingProgressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction batchLoadingStepFinished = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				LuaInterface.LuaFunction batchLoadingEndFunc = LuaInterface.ToLua.CheckLuaFunction(L, 5);
				float assetBundleLoadingProgressRatio = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float embeddedAssetLoadingProgressRatio = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				// self must be a table. Passing nil to this eight-argument form raises an
				// error instead of falling back to the seven-argument behaviour.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 8);
				resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, batchLoadingProgressFunc, batchLoadingStepFinished, batchLoadingEndFunc, assetBundleLoadingProgressRatio, embeddedAssetLoadingProgressRatio, self);
				result = 0;
				return result;
			}
			// Raised when Lua passes fewer than 3 or more than 8 arguments, counting the manager.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.InitializeBatchLoadSetUp");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Requires exactly the manager and nothing else, so mgr:ResetBatchLoadSetUp() with colon
	/// syntax satisfies the count of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResetBatchLoadSetUp(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			resourceManager.ResetBatchLoadSetUp();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Chooses among four LoadAsset overloads, formed from an optional embedded asset name and an
	/// optional autoUnload flag, each with or without a self table. Four- and five-argument calls
	/// are told apart by the Lua types from slot 3 on. The three- and six-argument forms are fixed
	/// and read with check functions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAsset(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// With three arguments the only shape is manager, asset name and callback, and self is
			// passed as null.
			if (count == 3)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				resourceManager.LoadAsset(assetName, func, null);
				result = 0;
				return result;
			}
			// Each four-argument branch tests slots 3 and 4 together. A callback in slot 3 means
			// the fourth value is self. A string or a boolean in slot 3 means an embedded name or
			// autoUnload flag, followed by the callback.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				// The To functions skip the type checks because CheckTypes has already confirmed
				// these slot types.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 4);
				resourceManager.LoadAsset(assetName, func, self);
				result = 0;
				return result;
			}
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				// The embedded asset name, together with the asset name in slot 2, selects the
				// overload that takes both names, and self stays null.
				string embeddedAssetName = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				resourceManager.LoadAsset(assetName, embeddedAssetName, func, null);
				result = 0;
				return result;
			}
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<bool, LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				// lua_toboolean follows Lua truthiness. Because the type test above required a
				// boolean, the value here is the caller's true or false.
				bool autoUnload = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				resourceManager.LoadAsset(assetName, autoUnload, func, null);
				result = 0;
				return result;
			}
			// The three five-argument shapes differ in slot 3 and slot 5. Embedded name or
			// autoUnload with a self table come first. Embedded name plus autoUnload without self
			// comes last.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<string, LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				string embeddedAssetName = LuaInterface.ToLua.ToString(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 5);
				resourceManager.LoadAsset(assetName, embeddedAssetName, func, self);
				result = 0;
				return result;
			}
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<bool, LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				bool autoUnload = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 5);
				resourceManager.LoadAsset(assetName, autoUnload, func, self);
				result = 0;
				return result;
			}
			// Here slot 3 is the embedded name and slot 4 the autoUnload flag, which selects the
			// overload taking both, with self passed as null.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<string, bool, LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				string embeddedAssetName = LuaInterface.ToLua.ToString(L, 3);
				bool autoUnload = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				resourceManager.LoadAsset(assetName, embeddedAssetName, autoUnload, func, null);
				result = 0;
				return result;
			}
			// The six-argument form has one fixed shape. luaL_checkboolean requires a real boolean
			// in slot 4, so passing nil or a number there raises an error rather than reading it
			// as false or true.
			if (count == 6)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				string embeddedAssetName = LuaInterface.ToLua.CheckString(L, 3);
				bool autoUnload = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 5);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 6);
				resourceManager.LoadAsset(assetName, embeddedAssetName, autoUnload, func, self);
				result = 0;
				return result;
			}
			// Reached for counts other than 3 to 6, or a four- or five-argument call whose types
			// from slot 3 fit none of the tested shapes.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadAsset");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Mirrors LoadAsset but always carries a System.Type that filters the assets, with an optional
	/// autoUnload flag placed before the type and an optional self table at the end.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAllAssets(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				// CheckMonoType requires a System.Type value from the C# side in slot 3, not a Lua
				// string naming the type.
				Type type = LuaInterface.ToLua.CheckMonoType(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				resourceManager.LoadAllAssets(assetName, type, func, null);
				result = 0;
				return result;
			}
			// Both five-argument shapes start at slot 3. Type, function, table means an optional
			// self table. Boolean, Type, function means an autoUnload flag before the type.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<Type, LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				// The cast is safe to perform here because CheckTypes above confirmed slot 3 holds
				// a Type.
				Type type = (Type)LuaInterface.ToLua.ToObject(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 5);
				resourceManager.LoadAllAssets(assetName, type, func, self);
				result = 0;
				return result;
			}
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<bool, Type, LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				bool autoUnload = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				Type type = (Type)LuaInterface.ToLua.ToObject(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				resourceManager.LoadAllAssets(assetName, autoUnload, type, func, null);
				result = 0;
				return result;
			}
			// The six-argument form needs autoUnload, type, callback and self in that fixed order,
			// each read with a check function.
			if (count == 6)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				bool autoUnload = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				Type type = LuaInterface.ToLua.CheckMonoType(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 5);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 6);
				resourceManager.LoadAllAssets(assetName, autoUnload, type, func, self);
				result = 0;
				return result;
			}
			// Reached for counts outside 4 to 6, or a five-argument call matching neither tested
			// shape.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadAllAssets");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Chooses among three LoadScene overloads. The first takes a level name with an additive flag.
	/// The second adds a separate asset name before the level name. The third adds an autoUnload
	/// flag after the additive flag. Each has a form with and a form without a self table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadScene(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string levelName = LuaInterface.ToLua.CheckString(L, 2);
				// The additive flag must be a real boolean here, because luaL_checkboolean raises
				// an error for nil or other types.
				bool isAdditive = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				resourceManager.LoadScene(levelName, isAdditive, func, null);
				result = 0;
				return result;
			}
			// Slot 3 decides the five-argument LoadScene shape. A boolean means scene name plus
			// additive flag. A string means an asset name plus a level name. Two booleans add the
			// autoUnload flag.
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<bool, LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string levelName = LuaInterface.ToLua.CheckString(L, 2);
				bool isAdditive = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 5);
				resourceManager.LoadScene(levelName, isAdditive, func, self);
				result = 0;
				return result;
			}
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<string, bool, LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				string levelName = LuaInterface.ToLua.ToString(L, 3);
				bool isAdditive = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				// In this overload slot 2 is the asset name and slot 3 the level name, unlike the
				// other shapes, where slot 2 is the level name.
				resourceManager.LoadScene(assetName, levelName, isAdditive, func, null);
				result = 0;
				return result;
			}
			if (count == 5 && LuaInterface.TypeChecker.CheckTypes<bool, bool, LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string levelName = LuaInterface.ToLua.CheckString(L, 2);
				// The first flag is isAdditive and the second is autoUnload. Swapping them in
				// Lua swaps their meaning with no error, because both slots are booleans.
				bool isAdditive = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				bool autoUnload = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				resourceManager.LoadScene(levelName, isAdditive, autoUnload, func, null);
				result = 0;
				return result;
			}
			// The six-argument shapes are told apart by slot 3. A string selects asset plus level
			// name, and a boolean selects the two-flag form.
			if (count == 6 && LuaInterface.TypeChecker.CheckTypes<string, bool, LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string assetName = LuaInterface.ToLua.CheckString(L, 2);
				string levelName = LuaInterface.ToLua.ToString(L, 3);
				bool isAdditive = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 6);
				resourceManager.LoadScene(assetName, levelName, isAdditive, func, self);
				result = 0;
				return result;
			}
			if (count == 6 && LuaInterface.TypeChecker.CheckTypes<bool, bool, LuaInterface.LuaFunction, LuaInterface.LuaTable>(L, 3))
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string levelName = LuaInterface.ToLua.CheckString(L, 2);
				bool isAdditive = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				bool autoUnload = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				LuaInterface.LuaTable self = LuaInterface.ToLua.ToLuaTable(L, 6);
				resourceManager.LoadScene(levelName, isAdditive, autoUnload, func, self);
				result = 0;
				return result;
			}
			// Reached for counts other than 4 to 6, or argument types that fit no tested shape.
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadScene");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the manager and one asset name. Any other argument count raises an error before the
	/// manager is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UnloadAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string assetName = LuaInterface.ToLua.CheckString(L, 2);
			resourceManager.UnloadAssetBundle(assetName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns a single boolean to Lua that reports whether the manager finds a local cache entry
	/// for the relative URL.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckResourceLocalCache(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
			bool isCached = resourceManager.CheckResourceLocalCache(relativeUrl);
			LuaInterface.LuaDLL.lua_pushboolean(L, isCached);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns a single boolean to Lua that reports whether the manager is loading the given
	/// relative URL at the moment of the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsResourceLoading(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
			bool isLoading = resourceManager.IsResourceLoading(relativeUrl);
			LuaInterface.LuaDLL.lua_pushboolean(L, isLoading);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Dispatches on count alone. Three arguments give only the finish callback. Four add a
	/// progress callback. Five add a self table. Omitted trailing values are passed as null. The
	/// texture and audio wrappers below follow the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadTextAssetResource(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				// The progress callback and self are both null in this form, so the manager gets
				// only the finish callback.
				resourceManager.LoadTextAssetResource(relativeUrl, finishFunc, null, null);
				result = 0;
				return result;
			}
			if (count == 4)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction progressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				resourceManager.LoadTextAssetResource(relativeUrl, finishFunc, progressFunc, null);
				result = 0;
				return result;
			}
			if (count == 5)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction progressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				// A self table can be given only together with a progress callback, because this
				// shape is chosen by count and slot 5 comes after slot 4.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 5);
				resourceManager.LoadTextAssetResource(relativeUrl, finishFunc, progressFunc, self);
				result = 0;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadTextAssetResource");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same argument layout and defaults as LoadTextAssetResource, but it calls the manager's
	/// texture loader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadTextureResource(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				resourceManager.LoadTextureResource(relativeUrl, finishFunc, null, null);
				result = 0;
				return result;
			}
			if (count == 4)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction progressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				resourceManager.LoadTextureResource(relativeUrl, finishFunc, progressFunc, null);
				result = 0;
				return result;
			}
			if (count == 5)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction progressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 5);
				resourceManager.LoadTextureResource(relativeUrl, finishFunc, progressFunc, self);
				result = 0;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadTextureResource");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same argument layout and defaults as LoadTextAssetResource, but it calls the manager's audio
	/// clip loader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAudioClipResource(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				resourceManager.LoadAudioClipResource(relativeUrl, finishFunc, null, null);
				result = 0;
				return result;
			}
			if (count == 4)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction progressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				resourceManager.LoadAudioClipResource(relativeUrl, finishFunc, progressFunc, null);
				result = 0;
				return result;
			}
			if (count == 5)
			{
				LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
				string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction finishFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				LuaInterface.LuaFunction progressFunc = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 5);
				resourceManager.LoadAudioClipResource(relativeUrl, finishFunc, progressFunc, self);
				result = 0;
				return result;
			}
			result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadAudioClipResource");
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager and pushes the count as a Lua integer, so Lua receives one number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLoadingResourceCount(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			int loadingCount = resourceManager.GetLoadingResourceCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, loadingCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Pushes the object through tolua's UnityEngine.Object overload of Push, so Lua receives it as
	/// a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetResourceObject(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Object resourceObject = resourceManager.GetResourceObject(relativeUrl);
			LuaInterface.ToLua.Push(L, resourceObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the manager and one relative URL, and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UnloadResource(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = LuaInterface.ToLua.CheckString(L, 2);
			resourceManager.UnloadResource(relativeUrl);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Serves as the __eq metamethod. Both operands are cast to UnityEngine.Object, so a userdata
	/// of any other type throws InvalidCastException, which the catch turns into a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded == operator, so a destroyed object
			// compares equal to null, and two references compare equal only when they refer to the
			// same object.
			bool isEqual = x == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, isEqual);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
