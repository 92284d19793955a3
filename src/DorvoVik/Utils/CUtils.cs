using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using SLua;

namespace DorvoVik.Utils
{
    // 路径与文件名工具
    [CustomLuaClass]
    public static class CUtils
    {
        // The project's own key for the record and entry-bundle files.
        private static readonly byte[] _xorKey = Encoding.UTF8.GetBytes("DorvoVik#lanch@2016");

        public static string bundleIdentifier
        {
            get { return Application.identifier; }
        }

        /// <summary>
        /// Joins with exactly one '/', so it joins URLs as well as paths.
        /// </summary>
        public static string PathCombine(string a, string b)
        {
            return a.TrimEnd('/') + "/" + b.TrimStart('/');
        }

        public static string GetDataPath()
        {
            return "file://" + Application.streamingAssetsPath;
        }

        public static string GetWWWPath()
        {
            return GetDataPath();
        }

        // 缓存和下载的资源所在目录
        public static string GetResPath()
        {
            return PathCombine(Application.persistentDataPath, "res");
        }

        public static string GetTemSavePath()
        {
            return Application.temporaryCachePath;
        }

        /// <summary>
        /// The on-disk name: the lower-case MD5 hex of the name without its extension, then the
        /// extension. "a.dat" gives md5("a") + ".dat".
        /// </summary>
        public static string GetRightFileName(string name)
        {
            if (string.IsNullOrEmpty(name)) { return string.Empty; }
            string ext = Path.GetExtension(name);
            string stem = name.Substring(0, name.Length - ext.Length);
            StringBuilder hex = new StringBuilder();
            foreach (byte b in MD5.HashData(Encoding.UTF8.GetBytes(stem)))
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.Append(ext).ToString();
        }

        // 清单里的包名是小写
        public static string GetRealABName(string name)
        {
            return string.IsNullOrEmpty(name) ? string.Empty : name.ToLower();
        }

        /// <summary>
        /// URL of the res folder's copy when it exists, else of the shipped file.
        /// </summary>
        public static string GetFullAssetBundlePath(string fileName)
        {
            string cached = PathCombine(GetResPath(), fileName);
            return File.Exists(cached) ? "file://" + cached : PathCombine(GetWWWPath(), fileName);
        }

        // The same choice as a plain path, for AssetBundle.LoadFromFile.
        public static string GetFullAndroidAssetBundlePath(string fileName)
        {
            string cached = PathCombine(GetResPath(), fileName);
            return File.Exists(cached) ? cached : PathCombine(Application.streamingAssetsPath, fileName);
        }

        /// <summary>
        /// XOR in place; applying it twice gives the bytes back.
        /// </summary>
        public static void PackXor(byte[] bytes)
        {
            if (bytes == null) { return; }
            for (int i = 0; i < bytes.Length; ++i)
            {
                bytes[i] ^= _xorKey[i % _xorKey.Length];
            }
        }
    }
}
