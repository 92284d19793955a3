/*
 * Decides at startup whether the resource folder holds data from an older package. It compares the
 * version in the packaged record file with the copy saved in the resource path. If the packaged
 * record is newer, or no saved copy exists, it deletes the resource folder's files and all
 * PlayerPrefs and saves the packaged record. Otherwise it keeps the saved record. The chosen
 * record then fills the CodeVersion fields.
 */
using System.Collections;
using UnityEngine;
using LitJson;
using System.IO;
using System.Text;
using DorvoVik.Loader;
using DorvoVik.Utils;
using System;

namespace DorvoVik.Loader
{
    // 检查本地资源记录表，来判定是否是新资源包，是否要删除旧资源包
    class LocalResCheck
    {
        private static JsonData ToJson(byte[] bytes)
        {
            try
            {
                string tmp = Encoding.UTF8.GetString(bytes);
                return JsonMapper.ToObject(tmp);
            }
            catch (Exception)
            {
                // Unreadable or non-JSON bytes become a record holding only ver 0. A broken
                // packaged record therefore never counts as newer than a saved record whose ver is
                // 0 or more.
                JsonData verJson = new JsonData();
                verJson["ver"] = 0;
                return verJson;
            }
        }

        // 清理资源路径下的全部文件，不是删除目录
        private static void ClearUpResource()
        {
            PlayerPrefs.DeleteAll();
            if (!Directory.Exists(CUtils.GetResPath()))
            {
                Directory.CreateDirectory(CUtils.GetResPath());
            }
            DirectoryInfo di = new DirectoryInfo(CUtils.GetResPath());
            // GetFiles lists only the top level, so subfolders and their files are left in place.
            FileInfo[] files = di.GetFiles();
            for (int i = 0; i < files.Length; ++i)
            {
                files[i].Delete();
            }
        }

        public static IEnumerator CheckLocalDataForUpdate()
        {
            string verResPath;
            string verDataPath;

            verDataPath = CUtils.PathCombine(CUtils.GetDataPath(), CUtils.GetRightFileName("xx_record_Ass_list.dat"));
            WWW verWWW = new WWW(verDataPath);
            yield return verWWW;
            byte[] bytes = verWWW.bytes;
            verWWW.Dispose();
            CUtils.PackXor(bytes);
            JsonData verJson = ToJson(bytes);

            verResPath = CUtils.PathCombine(CUtils.GetResPath(), CUtils.GetRightFileName("xx_record_Ass_list.dat"));
            if (File.Exists(verResPath))
            {
                byte[] tembyte = File.ReadAllBytes(verResPath);
                JsonData verCacheJson = ToJson(tembyte);
                // The test is strictly greater: packaged 5 against saved 3 wipes the folder and
                // saves the new record, while equal versions keep the saved record.
                if (MiniLitJson.ToInt32(verJson["ver"]) > MiniLitJson.ToInt32(verCacheJson["ver"]))
                {
                    ClearUpResource();
                    File.WriteAllBytes(verResPath, bytes);
                }
                else
                {
                    verJson = verCacheJson;
                }
            }
            else
            {
                ClearUpResource();
                File.WriteAllBytes(verResPath, bytes);
            }
            CodeVersion.RES_NUMBER = MiniLitJson.ToInt32(verJson["ver"]);
            CodeVersion.RES_UP = MiniLitJson.ToBoolean(verJson["up"]);
            CodeVersion.RES_JSON = verJson["list"];
            CodeVersion.Is_Split = MiniLitJson.ToBoolean(verJson["split"]);
            CodeVersion.StrPlat = verJson["target"].ToString();
        }
    }
}
