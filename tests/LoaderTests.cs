/*
 * Checks ResourcesLoader and ManifestManager from Lua, using small text bundles that Ship writes
 * into the streaming assets folder. Results are gathered in Lua globals and checked by name
 * afterwards. The tests cover reference counting across sync, async and WWW loads, common and
 * entry bundles, asset caching, copying between folders and manifest dependencies.
 */
using System.IO;
using System.Text;
using SLua;
using UnityEngine;
using DorvoVik.Utils;
using Xunit;

public class LoaderTests
{
    /// <summary>
    /// Each bundle holds one TextAsset per name, with the text "text of " plus the name, optionally
    /// run through PackXor. It is written under the file name that GetRealABName and
    /// GetRightFileName give the bundle name.
    /// </summary>
    static void Ship(string name, bool packXor, params string[] assets)
    {
        byte[] bundle = Launch.Bundle(assets, a => a, a => Encoding.UTF8.GetBytes("text of " + a));
        if (packXor) { CUtils.PackXor(bundle); }
        Directory.CreateDirectory(Application.streamingAssetsPath);
        File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, CUtils.GetRightFileName(CUtils.GetRealABName(name))), bundle);
    }

    [Fact]
    public void BundlesLoadCountReferencesAndUnloadFromLua()
    {
        LuaState lua = World.Lua(@"
            R = DorvoVik.Loader.ResourcesLoader.mIns
            function loaded(ab) return R:LoadAsset(ab, 'hello') ~= nil end");
        Ship("ui_a", false, "hello", "other");
        Ship("common_b", false, "hello");
        Ship("enc", true, "hello");
        // Bundle names are matched without regard to case: 'UI_A' loads ui_a. One load followed by
        // one unload leaves it gone, then an async and a WWW load each take a reference.
        lua.doString(@"
            R:LoadAssetBundles('UI_A')
            sync = loaded('ui_a')
            R:UnLoadAssetBundles(false, 'ui_a')
            syncGone = not loaded('ui_a')
            R:LoadAsyncAssetBundles(function() async = loaded('ui_a') end, 'ui_a')
            R:LoadWWWAssetBundle(function() www = loaded('ui_a') end, 'ui_a')");
        // The frame lets both queued loads finish and their callbacks run.
        PlayerLoop.Tick(1f / 30);
        // Two references need two unloads. A bundle added as common stays after its unload. The
        // XOR-packed 'enc' loads as an entry bundle, and a WWW load of a bundle with no file still
        // calls back.
        lua.doString(@"
            R:UnLoadAssetBundles(false, 'ui_a')
            oneLeft = loaded('ui_a')
            R:UnLoadAssetBundles(false, 'ui_a')
            noneLeft = not loaded('ui_a')
            R:AddCommonAssetBundles('COMMON_B')
            R:LoadAssetBundles('common_b')
            R:UnLoadAssetBundles(false, 'common_b')
            commonKept = loaded('common_b')
            R:SetEntryAssetBundle('lanchcomres', 'enc', 'missing_entry')
            R:LoadWWWAssetBundle(nil, 'enc')
            R:LoadWWWAssetBundle(function() missingDone = true end, 'missing_entry')");
        PlayerLoop.Tick(1f / 30);
        lua.doString(@"
            entry = loaded('enc')
            R:UnLoadAllAssetBundles()
            allGone = not loaded('common_b') and not loaded('enc')");
        foreach (string flag in new[] { "sync", "syncGone", "async", "www", "oneLeft", "noneLeft", "commonKept", "entry", "missingDone", "allGone" })
        {
            // true.Equals fails for nil as well as false, and the flag name shows which check
            // failed.
            Assert.True(true.Equals(lua[flag]), flag);
        }
    }

    [Fact]
    public void AssetsLoadCachedAndNullForABundleNotLoaded()
    {
        LuaState lua = World.Lua("R = DorvoVik.Loader.ResourcesLoader.mIns");
        Ship("ui_a", false, "hello");
        // Repeat loads, also by an upper-case bundle name, return the same object. An unknown
        // asset gives nil, and a bundle that was never loaded gives nil from both the sync and
        // async calls.
        lua.doString(@"
            R:LoadAssetBundles('ui_a')
            asset = R:LoadAsset('ui_a', 'hello')
            same = R:LoadAsset('UI_A', 'hello') == asset
            absent = R:LoadAsset('ui_a', 'nothing') == nil
            R:LoadAssetAsync(function(o) asyncSame = o == asset end, 'ui_a', 'hello')
            R:LoadAssetAsync(function(o) notLoaded = o == nil end, 'nope', 'hello')
            notLoadedSync = R:LoadAsset('nope', 'hello') == nil");
        PlayerLoop.Tick(1f / 30);
        lua.doString("R:UnLoadAssetBundles(false, 'ui_a')");
        Assert.Equal("text of hello", ((TextAsset)lua["asset"]).text);
        foreach (string flag in new[] { "same", "absent", "asyncSame", "notLoaded", "notLoadedSync" })
        {
            Assert.True(true.Equals(lua[flag]), flag);
        }
    }

    [Fact]
    public void CopyAssetCopiesOnlyWhatTheTargetLacks()
    {
        World.NewFolders();
        string src = Path.Combine(Application.temporaryCachePath, "src"), dst = Path.Combine(Application.temporaryCachePath, "dst");
        Directory.CreateDirectory(src);
        Directory.CreateDirectory(dst);
        File.WriteAllText(Path.Combine(src, CUtils.GetRightFileName("f1.txt")), "new one");
        File.WriteAllText(Path.Combine(src, CUtils.GetRightFileName("f2.txt")), "two");
        File.WriteAllText(Path.Combine(dst, CUtils.GetRightFileName("f1.txt")), "old one");
        LuaState lua = World.Lua("");
        lua["src"] = src;
        lua["dst"] = dst;
        lua.doString("DorvoVik.Loader.ResourcesLoader.mIns:CopyAsset(src, dst, function() copied = true end, 'f1.txt', 'f2.txt')");
        PlayerLoop.Tick(1f / 30);
        Assert.Equal(true, lua["copied"]);
        Assert.Equal("old one", File.ReadAllText(Path.Combine(dst, CUtils.GetRightFileName("f1.txt"))));
        Assert.Equal("two", File.ReadAllText(Path.Combine(dst, CUtils.GetRightFileName("f2.txt"))));
    }

    [Fact]
    public void ManifestGivesAllDependenciesThenTheBundle()
    {
        // The launch data provides the manifest that LoadFileManifest reads.
        LuaState lua = World.Launch(World.Data("launch"));
        lua.doString(@"
            DorvoVik.LoadFirstHelper.LoadFileManifest()
            deps = table.concat(DorvoVik.Loader.ManifestManager.GetDependencies('UI_MAIN'), ' ')
            unknown = table.concat(DorvoVik.Loader.ManifestManager.GetDependencies('nope'), ' ')
            empty = DorvoVik.Loader.ManifestManager.GetDependencies('') == nil");
        // All dependencies come first and the bundle itself comes last; a name the manifest does
        // not know gives just itself, and an empty name gives nil.
        Assert.Equal("ui_common atlas_common atlas_main ui_main", lua["deps"]);
        Assert.Equal("nope", lua["unknown"]);
        Assert.Equal(true, lua["empty"]);
    }
}
