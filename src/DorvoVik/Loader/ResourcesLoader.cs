/*
 * Forwards asset bundle loading and unloading to AssetBundleLoadOperation, running the
 * coroutine-based loads on this component's GameObject. Asset loads first map the bundle name
 * through CUtils.GetRealABName. CopyAsset picks the files missing from the target directory, then
 * a coroutine downloads each one with WWW and writes it to disk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DorvoVik.Utils;
using UnityEngine;

namespace DorvoVik.Loader
{
	/// <summary>
	/// 加载资源
	/// 支持从www加载，如webgl
	/// 依赖于AssetBundleLoadOperation
	/// </summary>
	[SLua.CustomLuaClass]
	public class ResourcesLoader : MonoBehaviour
	{
		protected static ResourcesLoader _inst;

		/// <summary>
		/// The first access creates a GameObject that persists across scene loads, so coroutines
		/// started on it are not stopped by a scene change.
		/// </summary>
		public static ResourcesLoader mIns
		{
			get
			{
				if (_inst != null)
				{
					return _inst;
				}
				GameObject obj = new GameObject("AssetBundleLoader");
				DontDestroyOnLoad(obj);
				_inst = obj.AddComponent<ResourcesLoader>();
				return _inst;
			}
		}

		public void AddCommonAssetBundles(params string[] abNames)
		{
			AssetBundleLoadOperation.AddCommonAssetBundles(abNames);
		}

		public void SetEntryAssetBundle(params string[] abNames)
		{
			AssetBundleLoadOperation.SetEntryAssetBundle(abNames);
		}
		public void LoadWWWAssetBundle(Action callback, params string[] abNames)
		{
			// The callback is handed to the coroutine, which runs on this component.
			StartCoroutine(AssetBundleLoadOperation.LoadWWWAssetBundles(callback, abNames));
		}
		public void LoadAssetBundles(params string[] abNames)
		{
			AssetBundleLoadOperation.LoadAssetBundles(abNames);
		}


		public void LoadAsyncAssetBundles(Action callback, params string[] abNames)
		{
			StartCoroutine(AssetBundleLoadOperation.LoadAsyncAssetBundles(callback, abNames));
		}

		public void UnLoadAssetBundles(bool force, params string[] vAssetBundle)
		{
			AssetBundleLoadOperation.UnLoadAssetBundles(force, vAssetBundle);
		}

		public void UnLoadAllAssetBundles()
		{
			AssetBundleLoadOperation.UnLoadAllAssetBundles();
		}

		public UnityEngine.Object LoadAsset(string abName, string assetName)
		{
			// The bundle name is mapped before the lookup, so callers pass the unmapped name.
			abName = CUtils.GetRealABName(abName);
			return AssetBundleLoadOperation.LoadSyncAsset(abName, assetName);
		}

		public void LoadAssetAsync(Action<UnityEngine.Object> callback, string abName, string assetName)
		{
			abName = CUtils.GetRealABName(abName);
			StartCoroutine(AssetBundleLoadOperation.LoadAsyncAsset(callback, abName, assetName));
		}

		/// <summary>
		/// 协程 拷贝目标目录中不存在的资源文件到目标目录
		/// </summary>
		public void CopyAsset(string srcPath, string targetPath, Action callback, params string[] vassets)
		{
			if (!Directory.Exists(targetPath))
			{
				Directory.CreateDirectory(targetPath);
			}

			// Only files missing at the destination are queued, so an existing file is never
			// overwritten.
			List<string> copylist = new List<string>();
			foreach (var asset in vassets)
			{
				string dstName = CUtils.GetRightFileName(asset);
				String dstFilePath = CUtils.PathCombine(targetPath, dstName);
				if (File.Exists(dstFilePath))
				{
					continue;
				}
				string srcFilePath = CUtils.PathCombine(srcPath, dstName);
				copylist.Add(srcFilePath);
			}

			// When every file already exists, the callback runs at once and no coroutine starts.
			if (copylist.Count < 1)
			{
				if (callback != null)
				{
					callback();
				}
				return;
			}
			StartCoroutine(StartCopyAsset(copylist, targetPath, callback));
		}

		private static IEnumerator StartCopyAsset(List<string> copylist, string targetPath, Action callback)
		{
			foreach (var onecopy in copylist)
			{
				using (WWW www = new WWW(onecopy))
				{
					yield return www;
					// A failed download is skipped without writing anything, and the loop moves on
					// to the next file.
					if (string.IsNullOrEmpty(www.error))
					{
						var data = www.bytes;
						// The file name comes from the source path, which was built from dstName.
						string dstFilePath = CUtils.PathCombine(targetPath, Path.GetFileName(onecopy));
						File.WriteAllBytes(dstFilePath, data);
					}
				}
			}
			// The callback runs once, after every queued file has been attempted.
			if (callback != null)
			{
				callback();
			}
		}
	}
}
