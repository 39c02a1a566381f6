/*
 * Adds two static helpers to the asset-bundle Utility base: one asks the Lua manager for a new
 * table, the other counts a label's lines.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class Utility : AssetBundles.Utility
    {
        /// <summary>
        /// 新建Lua表, Lua未启动时返回null
        /// </summary>
        public static LuaTable CreateLuaTable()
        {
            return LuaHelper.GetLuaManager().CreateLuaTable();
        }

        /// <summary>
        /// 文本显示行数
        /// </summary>
        public static int GetUILabelTextRowCount(UILabel label)
        {
            // The count is separators plus one, so "a\nb" gives 2, empty text gives 1, and a
            // trailing newline adds an empty row.
            return label.processedText.Split('\n').Length;
        }
    }
}
