// Stand-in for Unity's engine (a host, not rebuilt): WWW, asset bundles and the assets and
// components that the project touches. An asset bundle here is a zip archive, one entry an asset.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient http = new HttpClient();
        private readonly Task<byte[]> task;
        private string _error;

        // file:// URLs and plain paths are read from disk at once; http:// goes over the network.
        public WWW(string url)
        {
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                task = Task.Run(async () =>
                {
                    HttpResponseMessage res = await http.GetAsync(url);
                    if (!res.IsSuccessStatusCode) { _error = (int)res.StatusCode + " " + res.ReasonPhrase; }
                    return await res.Content.ReadAsByteArrayAsync();
                });
                return;
            }
            string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
            try
            {
                task = Task.FromResult(File.ReadAllBytes(path));
            }
            catch (Exception e)
            {
                _error = e.Message;
                task = Task.FromResult(Array.Empty<byte>());
            }
        }

        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return task.IsFaulted ? task.Exception.InnerException.Message : _error; } }
        // Empty after an error, as in Unity.
        public byte[] bytes { get { return task.IsCompletedSuccessfully ? task.Result : Array.Empty<byte>(); } }

        public Texture2D texture
        {
            get { return new Texture2D(bytes); }
        }

        public AssetBundle assetBundle
        {
            get { return bytes.Length == 0 ? null : AssetBundle.LoadFromMemory(bytes); }
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Dispose aborts a running download and
        /// frees its data.
        /// </summary>
        public void Dispose() { }

        public static string UnEscapeURL(string s)
        {
            return System.Net.WebUtility.UrlDecode(s);
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Always true in this stub, because every request here is complete when it is created; in
        /// Unity it stays false until the operation finishes.
        /// </summary>
        public bool isDone { get { return true; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        private readonly List<Object> loaded = new List<Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return LoadFromMemory(File.ReadAllBytes(path));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try
            {
                AssetBundle ab = new AssetBundle();
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            e.Open().CopyTo(ms);
                            ab.entries[e.FullName] = ms.ToArray();
                        }
                    }
                }
                return ab;
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle");
                return null;
            }
        }

        /// <summary>
        /// Loads synchronously in this stub, unlike Unity, which loads in the background.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return new AssetBundleCreateRequest { assetBundle = LoadFromMemory(binary) };
        }

        public Object LoadAsset(string name)
        {
            if (destroyed || !entries.TryGetValue(name, out byte[] data)) { return null; }
            // Every entry except the manifest comes back as a TextAsset, so LoadAsset<T> for any
            // other type gives null; Unity gives the asset's own type.
            Object asset = name == "AssetBundleManifest" ? new AssetBundleManifest(Encoding.UTF8.GetString(data)) : new TextAsset(data);
            asset.name = name;
            loaded.Add(asset);
            return asset;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name) as T;
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return new AssetBundleRequest { asset = LoadAsset(name) };
        }

        // Unload(true) also destroys the assets loaded from the bundle.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) { loaded.ForEach(o => o.DestroyNow()); }
            destroyed = true;
        }
    }

    // One line a bundle: "name: dep1 dep2".
    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0) { continue; }
                deps[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public string[] GetAllAssetBundles()
        {
            return deps.Keys.ToArray();
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            void Walk(string n)
            {
                if (!deps.TryGetValue(n, out string[] direct)) { return; }
                foreach (string d in direct)
                {
                    if (!all.Contains(d)) { all.Add(d); Walk(d); }
                }
            }
            Walk(assetBundleName);
            return all.ToArray();
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes) { this.bytes = bytes; }

        public byte[] bytes { get; }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    // Keeps the bytes; width and height come from a PNG header.
    public class Texture2D : Object
    {
        /// <summary>
        /// Unlike Unity, whose constructor takes a width and height, this one takes encoded bytes
        /// and decodes nothing: data that is not PNG leaves width and height at 0.
        /// </summary>
        public Texture2D(byte[] data)
        {
            bytes = data;
            if (data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            }
        }

        public byte[] bytes { get; }
        public int width { get; }
        public int height { get; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        /// <summary>
        /// The pivot is ignored in this stub, unlike Unity, which stores it on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, unlike Unity, which gives null for a shader it cannot
        /// find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; colors = new Dictionary<string, Color>(source.colors); }

        public Shader shader { get; set; }

        public Color GetColor(string property) { return colors.TryGetValue(property, out Color c) ? c : Color.white; }
        public void SetColor(string property, Color c) { colors[property] = c; }
    }

    public class Renderer : Component
    {
        private Material _material;

        public Material sharedMaterial { get; set; }

        // Reading material gives this renderer its own copy, as in Unity.
        public Material material
        {
            get
            {
                if (_material == null && sharedMaterial != null) { _material = new Material(sharedMaterial); sharedMaterial = _material; }
                return _material;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; }
        public float pitch { get; set; } = 1;
        public AudioClip clip { get; set; }

        /// <summary>
        /// Does nothing in this stub, since nothing is ever played.
        /// </summary>
        public void Stop() { }
    }

    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }

    public class Animator : Behaviour
    {
        public AnimatorCullingMode cullingMode { get; set; } = AnimatorCullingMode.CullUpdateTransforms;
    }

    public class ParticleSystem : Component { }

    public class Camera : Behaviour { }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }
}
