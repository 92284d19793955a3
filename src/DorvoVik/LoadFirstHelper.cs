/*
 * Static helpers marked for SLua binding that the startup flow uses. They load the dependency
 * manifest, pass the entry Lua name to PLua and start it, and clear or destroy the launch logo
 * object under HighUI.
 */
using UnityEngine;
using UnityEngine.UI;
using DorvoVik.Loader;
using UnityEngine.SceneManagement;
using SLua;

namespace DorvoVik
{
    // 加载器lua执行的时候，可以访问的c#
    [CustomLuaClass]
    public static class LoadFirstHelper
    {
        // 加载文本Manifest
        public static void LoadFileManifest()
        {
            ManifestManager.LoadFileManifest();
        }

        // 开始加载资源
        internal static void BeginLoadScene(string beginLua)
        {
            // A null or empty name leaves whatever PLua.enterLua already holds.
            if (!string.IsNullOrEmpty(beginLua))
            {
                PLua.enterLua = beginLua;
            }

            PLua pLua = PLua.mIns;
            // On the first pass the restart is skipped. ReOpen clears firstEnter and reloads scene
            // 0, so the next call after that restarts PLua.
            if (!PLua.firstEnter)
            {
                PLua.ReStart();
            }
        }

        public static void DisshowLogo()
        {
            GameObject start = GameObject.Find("HighUI/loadingfirst");
            if (start == null) { return; }
            Image img = start.GetComponent<Image>();
            if (img == null) { return; }
            img.sprite = null;
        }

        //接受到播放CG消息时，要释放掉lanch
        public static void DestroyLanch()
        {
            GameObject start = GameObject.Find("HighUI/loadingfirst");
            if (start == null) { return; }
            // Destroy takes effect at the end of the frame, so Find may still return the object
            // until then.
            GameObject.Destroy(start);
        }

        public static void ReOpen()
        {
            PLua.firstEnter = false;
            SceneManager.LoadScene(0);
            CLog.LogFormat("ReOpen !");
        }
    }
}
