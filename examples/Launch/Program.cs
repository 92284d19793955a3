// The start: does Unity's part for scene 0 and runs the frame loop.
using System.IO;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DorvoVik;
using DorvoVik.Utils;

public static class Launch
{
    // dotnet run --project examples/Launch [-- DATA_DIR]
    public static void Main(string[] args)
    {
        string source = args.Length > 0 ? args[0] : Path.Combine(System.AppContext.BaseDirectory, "data");
        Application.persistentDataPath = Path.Combine(System.AppContext.BaseDirectory, "persistent");
        MakeStreamingAssets(source, Application.streamingAssetsPath);
        Start();
        PlayerLoop.Run(3f);
    }

    // Registers the builder of scene 0 and loads it.
    public static void Start()
    {
        SceneManager.builders[0] = () =>
        {
            GameObject highUI = new GameObject("HighUI", typeof(RectTransform));
            GameObject loading = new GameObject("loadingfirst", typeof(RectTransform), typeof(Image));
            loading.transform.SetParent(highUI.transform);
            loading.AddComponent<LoadingFirst>();
        };
        SceneManager.LoadScene(0);
    }

    // Makes the streaming-assets folder from the plain sources: the logo, the record, the Lua
    // modules as the entry bundle lanchcomres, and the manifest bundle.
    public static void MakeStreamingAssets(string source, string target)
    {
        Directory.CreateDirectory(target);
        File.Copy(Path.Combine(source, "logo_bg.png"), Path.Combine(target, "logo_bg.png"), true);
        byte[] record = File.ReadAllBytes(Path.Combine(source, "record.json"));
        CUtils.PackXor(record);
        File.WriteAllBytes(Path.Combine(target, CUtils.GetRightFileName("xx_record_Ass_list.dat")), record);
        byte[] entry = Bundle(Directory.GetFiles(Path.Combine(source, "lua"), "*.lua"), f => Path.GetFileNameWithoutExtension(f), File.ReadAllBytes);
        CUtils.PackXor(entry);
        File.WriteAllBytes(Path.Combine(target, CUtils.GetRightFileName(CUtils.GetRealABName("lanchcomres"))), entry);
        byte[] manifest = Bundle(new[] { Path.Combine(source, "manifest.txt") }, f => "AssetBundleManifest", File.ReadAllBytes);
        File.WriteAllBytes(Path.Combine(target, CUtils.GetRightFileName(CUtils.GetRealABName("xx_main_depend_data"))), manifest);
    }

    // A bundle in the stand-in's format: a zip archive, one entry an asset.
    public static byte[] Bundle(string[] items, System.Func<string, string> name, System.Func<string, byte[]> content)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                foreach (string item in items)
                {
                    using (Stream s = zip.CreateEntry(name(item)).Open())
                    {
                        byte[] data = content(item);
                        s.Write(data, 0, data.Length);
                    }
                }
            }
            return ms.ToArray();
        }
    }
}
