/*
 * Keeps a static, reference-counted cache of loaded AssetBundles keyed by their real names, plus a
 * per-bundle cache of assets read from them. Bundles load synchronously from file, asynchronously
 * from file, or through WWW, always one at a time. Every load call adds one reference through
 * AddCacheAssetBundle, including a call that finds the bundle already cached. UnLoadAssetBundles
 * takes references away and frees a bundle when its count reaches zero, unless the bundle is
 * registered as common. The asset loaders work only on bundles already in the cache: they pass the
 * actual read to ResourcesLoadOperation and remember non-null results.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DorvoVik.Utils;
using UnityEngine.SceneManagement;

namespace DorvoVik.Loader
{
    public static class AssetBundleLoadOperation
    {
        /// <summary>
        /// Loaded bundle records by real name. Only successful loads are stored here.
        /// </summary>
        static Dictionary<string, ABLoadRecord> _dictAssetBundle = new Dictionary<string, ABLoadRecord>();
        /// <summary>
        /// Reference count per cached bundle. It gains and loses the same keys as _dictAssetBundle
        /// and _dictAssetRecord, always together.
        /// </summary>
        static Dictionary<string, int> _dictAssetBundleRef = new Dictionary<string, int>();
        /// <summary>
        /// Real names of bundles that UnLoadAssetBundle never frees. Only UnLoadAllAssetBundles
        /// clears this list.
        /// </summary>
        static List<string> _commonlist = new List<string>();
        static List<string> _listEntryAB = null;
        public static List<string> ListEntryAB
        {
            get
            {
                // Created on first use with the real name of lanchcomres as the default entry.
                // SetEntryAssetBundle replaces the contents, and LoadOneWWWAssetBundle reads names
                // in this list through a different path.
                if (_listEntryAB == null)
                {
                    _listEntryAB = new List<string>();
                    _listEntryAB.Add(CUtils.GetRealABName("lanchcomres"));
                }
                return _listEntryAB;
            }
        }

        // 读ab文件
        private static ABLoadRecord GetAssetBundle(string strAssetBundle)
        {
            string abname = CUtils.GetRealABName(strAssetBundle);
            if (!_dictAssetBundle.ContainsKey(abname))
            {
                return null;
            }
            return _dictAssetBundle[abname];
        }

        // 把ab文件加入缓存
        static void AddCacheAssetBundle(string strabname, ABLoadRecord abEx)
        {
            // A null or failed record is logged and not cached, so a later load of the same name
            // tries the file again instead of reusing the failure.
            if (abEx != null && abEx.success)
            {
                if (_dictAssetBundle.ContainsKey(strabname))
                {
                    // Already cached: only the count grows and the record passed in is not stored.
                    // Example: loading "a" twice gives a count of 2, and it takes two unloads to
                    // free it.
                    _dictAssetBundleRef[strabname]++;
                }
                else
                {
                    _dictAssetBundle.Add(strabname, abEx);
                    _dictAssetBundleRef.Add(strabname, 1);
                    // Each newly cached bundle gets an empty asset cache, and LoadSyncAsset and
                    // LoadAsyncAsset require that cache before they will read anything from the
                    // bundle.
                    _dictAssetRecord.Add(strabname, new Dictionary<string, UnityEngine.Object>());
                    CLog.Log(LuaHelper.RichText(strabname, "5CACEE") + " load success");
                }
            }
            else
            {
                CLog.LogError(LuaHelper.RichText(strabname + " load fail", "CD0000"));
            }
        }

        static ABLoadRecord GetCacheAssetBundle(string strabname)
        {
            // Expects a name that has already been through CUtils.GetRealABName. Null or empty
            // names return null.
            if (!string.IsNullOrEmpty(strabname) && _dictAssetBundle.ContainsKey(strabname))
            {
                return _dictAssetBundle[strabname];
            }
            return null;
        }

        // 设置包的入口
        public static void SetEntryAssetBundle(params string[] ventryab)
        {
            // Clearing also drops the lanchcomres default, so callers must list every entry bundle
            // they still want.
            ListEntryAB.Clear();
            for (int i = 0; i < ventryab.Length; ++i)
            {
                ListEntryAB.Add(CUtils.GetRealABName(ventryab[i]));
            }
        }

        // 把公共ab加入缓存
        public static void AddCommonAssetBundles(params string[] abNames)
        {
            for (int i = 0; i < abNames.Length; i++)
            {
                string abname = CUtils.GetRealABName(abNames[i]);
                // Duplicates are skipped, so registering a name twice keeps one entry.
                if (!_commonlist.Contains(abname))
                {
                    _commonlist.Add(abname);
                }
            }
        }

        public static bool IsCommonAssetBundle(string abName)
        {
            // Compares the name as given, with no GetRealABName step, so callers must pass the
            // real name.
            return _commonlist.Contains(abName);
        }

        // 把ab名字拼接成一个字符串
        static string GetStrABNames(params string[] abNames)
        {
            // Joins with no separator: {"a","bc"} and {"ab","c"} both give "abc", and null gives
            // an empty string.
            System.Text.StringBuilder vtemp = new System.Text.StringBuilder();
            if (abNames != null)
            {
                foreach (string it in abNames)
                {
                    vtemp.Append(it);
                }
            }
            return vtemp.ToString();
        }

        // 同步加载多个ab
        public static void LoadAssetBundles(params string[] abNames)
        {
            // Bundles load in array order. Pass dependencies before the bundles that need them,
            // which is the order ManifestManager.GetDependencies returns.
            if (abNames == null || abNames.Length == 0) { return; }

            for (int i = 0; i < abNames.Length; i++)
            {
                LoadOneAssetBundle(abNames[i]);
            }
        }

        // 同步加载单个ab
        private static void LoadOneAssetBundle(string oneName)
        {
            oneName = CUtils.GetRealABName(oneName);
            ABLoadRecord abEx = GetCacheAssetBundle(oneName);
            if (abEx == null)
            {
                string md5Name = CUtils.GetRightFileName(oneName);
                string fullPath = CUtils.GetFullAndroidAssetBundlePath(md5Name);
                // LoadFromFile returns null on failure, and AddCacheAssetBundle then logs that.
                AssetBundle tAB = AssetBundle.LoadFromFile(fullPath);
                abEx = tAB != null ? new ABLoadRecord(true, tAB) : null;
            }
            AddCacheAssetBundle(oneName, abEx);
        }

        // 异步加载ab， lanchcomres包强制用 
        public static IEnumerator LoadAsyncAssetBundles(Action callback, params string[] abNames)
        {
            if (abNames != null && abNames.Length > 0)
            {
                for (int i = 0; i < abNames.Length; i++)
                {
                    // Each bundle's coroutine is awaited before the next one starts, so the loads
                    // run one after another.
                    yield return LoadOneAsyncAssetBundle(abNames[i]);
                }
            }
            // The callback runs after all names are processed, whether or not any load failed, and
            // it reports nothing about success.
            if (callback != null) { callback(); }
        }

        // 异步加载ab
        private static IEnumerator LoadOneAsyncAssetBundle(string oneName)
        {
            oneName = CUtils.GetRealABName(oneName);
            ABLoadRecord abEx = GetCacheAssetBundle(oneName);
            if (abEx == null)
            {
                string md5Nmae = CUtils.GetRightFileName(oneName);
                string fullpath = CUtils.GetFullAndroidAssetBundlePath(md5Nmae);
                AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(fullpath);
                yield return request;
                AssetBundle temab = request.assetBundle;
                abEx = temab != null ? new ABLoadRecord(true, temab) : null;
            }
            AddCacheAssetBundle(oneName, abEx);
        }

        // 异步加载非本地ab包
        public static IEnumerator LoadWWWAssetBundles(Action callback, params string[] abNames)
        {
            if (abNames != null && abNames.Length > 0)
            {
                for (int i = 0; i < abNames.Length; i++)
                {
                    yield return LoadOneWWWAssetBundle(abNames[i]);
                }
            }
            if (callback != null) { callback(); }
        }

        // 异步加载非本地ab包
        private static IEnumerator LoadOneWWWAssetBundle(string oneName)
        {
            oneName = CUtils.GetRealABName(oneName);
            ABLoadRecord abEx = GetCacheAssetBundle(oneName);
            if (abEx == null)
            {
                string md5Name = CUtils.GetRightFileName(oneName);
                string fullpath = CUtils.GetFullAssetBundlePath(md5Name);
                using (WWW www = new WWW(fullpath))
                {
                    yield return www;
                    // Starts as a failed record. Success is then set from whether either branch
                    // produced a bundle.
                    abEx = new ABLoadRecord(false, null);
                    if (!ListEntryAB.Contains(oneName))
                    {
                        // 包头部的入口AB如果加密则会不成功
                        abEx.assetBundle = www.assetBundle;
                    }
                    else
                    {
                        // Entry bundles are read as raw bytes, passed through CUtils.PackXor, and
                        // then loaded from memory.
                        var tembytes = www.bytes;
                        CUtils.PackXor(tembytes);
                        var request = AssetBundle.LoadFromMemoryAsync(tembytes);
                        yield return request;
                        abEx.assetBundle = request.assetBundle;
                    }
                    // A failed record still goes to AddCacheAssetBundle, which logs it without
                    // caching it.
                    abEx.success = abEx.assetBundle != null;
                }
            }
            AddCacheAssetBundle(oneName, abEx);
        }

        // 单个或者多个AssetBundle卸载
        public static void UnLoadAssetBundles(bool force, params string[] vAssetBundle)
        {
            if (vAssetBundle == null) { return; }
            for (int i = 0; i < vAssetBundle.Length; ++i)
            {
                string oneName = vAssetBundle[i];
                // Null or empty names are skipped silently. UnLoadAssetBundle logs an error for
                // any name that isn't cached.
                if (string.IsNullOrEmpty(oneName)) { continue; }
                UnLoadAssetBundle(oneName, force);
            }
        }

        // 单个AssetBundle卸载
        private static void UnLoadAssetBundle(string abName, bool force)
        {
            if (string.IsNullOrEmpty(abName)) { return; }
            abName = CUtils.GetRealABName(abName);
            if (!_dictAssetBundle.ContainsKey(abName))
            {
                CLog.LogError("卸载了一个未加载的AssetBundle: " + abName);
                return;
            }
            // Example: a count of 2 becomes 1 and nothing is freed. At 0, a non-common bundle is
            // unloaded with Unload(true), which also destroys objects loaded from it, and its
            // three dictionary entries are removed. A common bundle at 0 stays cached.
            _dictAssetBundleRef[abName]--;
            if (_dictAssetBundleRef[abName] == 0 && !IsCommonAssetBundle(abName))
            {
                if (_dictAssetBundle[abName].assetBundle != null)
                {
                    _dictAssetBundle[abName].assetBundle.Unload(true);
                }
                _dictAssetBundle.Remove(abName);
                _dictAssetBundleRef.Remove(abName);
                _dictAssetRecord.Remove(abName);
                CLog.Log(LuaHelper.RichText(abName, "CD0000") + " unload success");
            }
        }

        // 卸载所有的AssetBundle
        public static void UnLoadAllAssetBundles()
        {
            // Ignores reference counts and the common list. Every cached bundle is unloaded with
            // Unload(true), and every cache, including the common list, is emptied.
            _commonlist.Clear();
            foreach (KeyValuePair<string, ABLoadRecord> it in _dictAssetBundle)
            {
                if (it.Value != null && it.Value.assetBundle != null)
                {
                    it.Value.assetBundle.Unload(true);
                }
                if (it.Key != null)
                {
                    CLog.Log(LuaHelper.RichText(it.Key, "CD0000") + " unload success");
                }
            }
            _dictAssetBundle.Clear();
            _dictAssetBundleRef.Clear();
            _dictAssetRecord.Clear();
        }

        // 同步加载资源
        public static UnityEngine.Object LoadSyncAsset(string oneName, string assetName)
        {
            string abName = CUtils.GetRealABName(oneName);
            ABLoadRecord ab = GetAssetBundle(abName);
            // Only bundles in _dictAssetRecord are read, which means bundles cached after a
            // successful load. Otherwise the method returns null without logging.
            if (_dictAssetRecord.ContainsKey(abName) && _dictAssetRecord[abName] != null)
            {
                if (_dictAssetRecord[abName].ContainsKey(assetName))
                {
                    // A cached asset is returned without touching the bundle.
                    return _dictAssetRecord[abName][assetName];
                }
                else
                {
                    UnityEngine.Object asset = ResourcesLoadOperation.LoadSyncAsset(ab, abName, assetName);
                    if (asset != null)
                    {
                        // Null results aren't cached, so a missing asset is looked up again, and
                        // logged, on every call.
                        _dictAssetRecord[abName].Add(assetName, asset);
                    }
                    return asset;
                }
            }
            return null;
        }

        // 异步加载单个资源
        public static IEnumerator LoadAsyncAsset(Action<UnityEngine.Object> callback, string oneName, string assetName)
        {
            string strabname = CUtils.GetRealABName(oneName);
            if (_dictAssetRecord.ContainsKey(strabname) && _dictAssetRecord[strabname] != null)
            {
                if (_dictAssetRecord[strabname].ContainsKey(assetName))
                {
                    // 缓存有直接取缓存
                    if (callback != null) { callback(_dictAssetRecord[strabname][assetName]); }
                }
                else
                {
                    ABLoadRecord ab = GetAssetBundle(strabname);
                    // The bundle record is fetched before the wait, and the loaded object comes
                    // back through the lambda passed to ResourcesLoadOperation.
                    yield return ResourcesLoadOperation.LoadAsyncAsset(ab, (temobj) =>
                    {
                        lock (_dictAssetRecord)
                        {
                            // Checks the key again because another coroutine may have added the
                            // same asset during the wait. The first stored object wins, but this
                            // caller's callback still receives the object from its own load.
                            if (temobj != null && !_dictAssetRecord[strabname].ContainsKey(assetName))
                            {
                                // 缓存无则加入缓存
                                _dictAssetRecord[strabname].Add(assetName, temobj);
                            }
                        }
                        if (callback != null) { callback(temobj); }
                    }, strabname, assetName);
                }
            }
            else
            {
                // A bundle that isn't cached gives a null callback at once, with no log.
                if (callback != null) { callback(null); }
            }
        }

        /// <summary>
        /// Declared last, but it is initialised with the other static fields before any member is
        /// used.
        /// </summary>
        static Dictionary<string, Dictionary<string, UnityEngine.Object>> _dictAssetRecord = new Dictionary<string, Dictionary<string, UnityEngine.Object>>();
    }

    /// <summary>
    /// One load result: the bundle, which may be null, and whether the load counts as a success.
    /// </summary>
    public class ABLoadRecord
    {
        public AssetBundle assetBundle;
        public bool success;

        public ABLoadRecord(bool succ, AssetBundle ab)
        {
            success = succ;
            assetBundle = ab;
        }
    }
}
