/*
 * Reads the AssetBundleManifest from one bundle file and builds a map from every bundle name to
 * the full list of bundles it depends on. Dependency queries are answered from that map.
 * LoadFileManifest must run first, or GetDependencies returns only the bundle itself. The result
 * is ordered so that loading it front to back loads dependencies before the bundle that needs
 * them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DorvoVik.Utils;

namespace DorvoVik.Loader
{
    // 用来记录各个包的依赖文件
    [SLua.CustomLuaClass]
    public static class ManifestManager
    {
        static Dictionary<string, List<string>> _dictDepend = new Dictionary<string, List<string>>();

        // 加载AssetBundleManifest
        public static void LoadFileManifest()
        {
            string md5name = CUtils.GetRightFileName("xx_main_depend_data");
            string fullPath = CUtils.GetFullAndroidAssetBundlePath(md5name);
            AssetBundle ab = AssetBundle.LoadFromFile(fullPath);
            AssetBundleManifest manifest = ab.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            if (manifest == null)
            {
                CLog.LogError("can't find AssetBundleManifest.");
                // On failure the map is left untouched, so any dependencies loaded earlier stay in
                // use.
                ab.Unload(true);
                return;
            }
            else
            {
                _dictDepend.Clear();
                string[] vAssetBundles = manifest.GetAllAssetBundles();
                foreach (var assetName in vAssetBundles)
                {
                    if (_dictDepend.ContainsKey(assetName))
                    {
                        // 已经加载
                    }
                    else
                    {
                        List<string> vdepend = new List<string>();
                        _dictDepend.Add(assetName, vdepend);
                        // GetAllDependencies returns both direct and indirect dependencies, so no
                        // recursion is needed here.
                        string[] vdependName = manifest.GetAllDependencies(assetName);
                        for (int i = 0; i < vdependName.Length; ++i)
                        {
                            vdepend.Add(vdependName[i]);
                        }
                    }
                }
            }
            // The manifest bundle is only needed while the map is built, so it is unloaded right
            // after.
            ab.Unload(true);
        }

        // 获取某个文件的依赖
        public static string[] GetDependencies(string abName)
        {
            abName = CUtils.GetRealABName(abName);
            if (string.IsNullOrEmpty(abName)) { return null; }
            List<string> vName = new List<string>();
            if (_dictDepend.ContainsKey(abName))
            {
                foreach (string it in _dictDepend[abName])
                {
                    if (!vName.Contains(it) && !string.IsNullOrEmpty(it))
                    {
                        vName.Add(it);
                    }
                }
            }
            // The bundle itself goes last. Example: if ui depends on common and atlas, the result
            // is common, atlas, ui. An unknown bundle returns just its own name.
            vName.Add(abName);

            string[] vdepend = vName.ToArray();
            return vdepend;
        }
    }
}
