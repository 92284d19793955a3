/*
 * Reads one asset out of a bundle record that is already loaded, either at once or as a coroutine.
 * It logs an error naming the bundle and the asset when the record is missing or failed, or when
 * the asset name is empty.
 */
using UnityEngine;
using System;
using System.Collections;
using DorvoVik.Utils;

namespace DorvoVik.Loader
{
    public static class ResourcesLoadOperation
    {
        public static UnityEngine.Object LoadSyncAsset(ABLoadRecord abEx, string abName, string assetName)
        {
            if (abEx != null && abEx.success && !string.IsNullOrEmpty(assetName))
            {
                // If the asset isn't in the bundle, this returns null without a log. Only a failed
                // precondition logs here.
                UnityEngine.Object temobj = abEx.assetBundle.LoadAsset(assetName);
                return temobj;
            }

            if (string.IsNullOrEmpty(assetName)) { assetName = string.Empty; }
            string temstr = string.Format("{0}未加载, 或者资源{1}不在ab包, 同步加载失败", abName, assetName);
            CLog.LogError(temstr);
            return null;
        }

        public static IEnumerator LoadAsyncAsset(ABLoadRecord abEx, Action<UnityEngine.Object> callback, string abName, string assetName)
        {
            if (string.IsNullOrEmpty(assetName)) { assetName = string.Empty; }
            UnityEngine.Object asset = null;
            if (abEx != null && abEx.success && !string.IsNullOrEmpty(assetName))
            {
                AssetBundleRequest request = abEx.assetBundle.LoadAssetAsync(assetName);
                yield return request;
                asset = request.asset;
            }
            // Logged both for a failed precondition and for an asset not found in the bundle. The
            // callback always runs, with null on failure.
            if (asset == null)
            {
                string temstr = string.Format("{0}未加载, 或者资源{1}不在ab包, 异步加载失败", abName, assetName);
                CLog.LogError(temstr);
            }
            if (callback != null) { callback(asset); }
        }
    }
}
