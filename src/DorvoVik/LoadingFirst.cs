using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DorvoVik.Utils;
using DorvoVik.Loader;
using System;
using DorvoVik;
using System.Collections.Generic;

namespace DorvoVik
{
    public class LoadingFirst : MonoBehaviour
    {
        [HideInInspector]
        public string enterLua = "main";
        void Awake()
        {
            Image image = GetComponent<Image>();
            if (image != null) { image.enabled = true; }// 为了减少图集合并的操作，logo做成非图集的，防止合并
            // This runs on every load of this scene, including the reload done by
            // LoadFirstHelper.ReOpen.
            ResourcesLoader.mIns.UnLoadAllAssetBundles();
        }

        IEnumerator Start()
        {
            // Load logo为了区分渠道，从www路径读
            string logopath = CUtils.PathCombine(CUtils.GetWWWPath(), "logo_bg.png");
            using (WWW www = new WWW(logopath))
            {
                yield return www;
                // On a download error the existing image is left as it is.
                if (string.IsNullOrEmpty(www.error))
                {
                    Texture2D logotex = www.texture;
                    LuaHelper.SetSprite(transform, logotex);
                }
            }

            LogSys();

            // check res is new to update
            ResourcesLoader resloader = ResourcesLoader.mIns;

            // The record check finishes, including any wipe of the resource folder, before
            // lanchcomres is loaded.
            yield return LocalResCheck.CheckLocalDataForUpdate();

            // load lanchcomres 
            yield return AssetBundleLoadOperation.LoadWWWAssetBundles(null, "lanchcomres");

            LoadFirstHelper.BeginLoadScene(enterLua);
        }

        void LogSys()
        {
            StringBuilder strb = new StringBuilder();
            strb.AppendFormat("platform:{0}\r\n udid:", Application.platform.ToString());
            strb.Append(SystemInfo.deviceUniqueIdentifier);
            strb.AppendFormat("\r\n deviceName={0};\r\n date:", SystemInfo.deviceName);
            strb.Append(DateTime.Now.ToString());
            strb.AppendFormat("\r\n systemMemorySize={0};\r\n bundleIdentifier:", SystemInfo.systemMemorySize);
            strb.Append(CUtils.bundleIdentifier);
            strb.AppendFormat("\r\n internetReachability={0};\r\n deviceModel:", Application.internetReachability);
            strb.Append(SystemInfo.deviceModel);
            strb.AppendFormat("\r\n version={0};\r\n unityVersion:", Application.version);
            strb.Append(Application.unityVersion);
            CLog.Log(strb.ToString());
        }
    }
}
