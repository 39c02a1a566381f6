/*
 * Static Lua resource paths and debug switches.
 */
using UnityEngine;

public static class LuaConst
{
    public static string luaResDir = Application.persistentDataPath; //资源文件
    /// <summary>
    /// Computed once from luaResDir; later changes to luaResDir don't update it.
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";   //ZeroBraneStudio目录
    public static bool openLuaSocket = false;                               //是否打开Lua Socket库，用于Lua调试
    public static bool openLuaDebugger = false;                             //是否开启调试器
}
