/*
 * Collects registration callbacks for the custom types bound into SLua, including two closed
 * generic collections (List<int> and Dictionary<int,string>) and System.String. The static
 * GetBindList hands callers one array holding all of them.
 */
namespace SLua
{
    using System;
    using UnityEngine;

    /// <summary>
    /// The attribute carries the argument 3, which is read by code outside this class.
    /// </summary>
    [LuaBinder(3)]
    public class BindCustom
    {
        /// <summary>
        /// Each element is a static reg method that takes a native pointer and is invoked by the
        /// caller, not here.
        /// </summary>
        static public Action<IntPtr>[] GetBindList()
        {
            // The array initializer builds a new array of 34 delegates on every call, in the order
            // written.
            Action<IntPtr>[] list =
            {
                Lua_DorvoVik_CodeVersion.reg,
                Lua_DorvoVik_LoadFirstHelper.reg,
                Lua_DorvoVik_Loader_ManifestManager.reg,
                Lua_DorvoVik_Loader_ResourcesLoader.reg,
                Lua_LitJson_JsonData.reg,
                Lua_NetManager.reg,
                Lua_DorvoVik_DownLoad_DownLoadProgress.reg,
                Lua_DorvoVik_DownLoad_BackGroundDownload.reg,
                Lua_DorvoVik_PLua.reg,
                Lua_DorvoVik_Coroutines.reg,
                Lua_ContentImmediate.reg,
                Lua_DoTweenEx.reg,
                Lua_DragRotate.reg,
                Lua_HollowOutMask.reg,
                Lua_IgnoreCanvasBounds.reg,
                Lua_ImageAnimation.reg,
                Lua_ScrollRectItem.reg,
                Lua_ScrollRectTable.reg,
                Lua_SetCanvasBounds.reg,
                Lua_ShadeController.reg,
                Lua_TypeWriteEffect.reg,
                Lua_UIEventController.reg,
                Lua_CLog.reg,
                Lua_DorvoVik_Utils_CUtils.reg,
                Lua_DorvoVik_Utils_Common.reg,
                Lua_FilesUtil.reg,
                Lua_DorvoVik_Utils_LuaHelper.reg,
                Lua_BaseHero.reg,
                Lua_BaseMonster.reg,
                Lua_HeroheadItem.reg,
                Lua_SdkScript.reg,
                Lua_System_Collections_Generic_List_1_int.reg,
                Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
                Lua_System_String.reg,
            };

            // Callers get this fresh array, so changes they make to it do not affect later calls.
            return list;
        }
    }
}
