using LuaInterface;

public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		L.BeginModule("AssetBundles");
		AssetBundles_AssetBundleManagerWrap.Register(L);
		L.EndModule();
		L.BeginModule("LuaFramework");
		LuaFramework_ABManagerWrap.Register(L);
		LuaFramework_ResourceManagerWrap.Register(L);
		LuaFramework_AudioManagerWrap.Register(L);
		LuaFramework_HeadManagerWrap.Register(L);
		LuaFramework_NetworkManagerWrap.Register(L);
		LuaFramework_LuaMonoBehaviourWrap.Register(L);
		LuaFramework_LuaHelperWrap.Register(L);
		LuaFramework_ConstantsWrap.Register(L);
		L.EndModule();
		L.BeginModule("BraveRix");
		BraveRix_NetServicesWrap.Register(L);
		BraveRix_LuaNetServicesWrap.Register(L);
		BraveRix_LuaNetCmdPackWrap.Register(L);
		L.EndModule();
		L.BeginModule("HedgehogTeam");
		L.BeginModule("EasyTouch");
		HedgehogTeam_EasyTouch_EasyTouchWrap.Register(L);
		HedgehogTeam_EasyTouch_GestureWrap.Register(L);
		L.EndModule();
		L.EndModule();
		tk2dUIItemWrap.Register(L);
		L.EndModule();
	}
}
