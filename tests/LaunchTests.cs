/*
 * Starts the program through World.Launch and checks what its Lua entry and launch helpers do. The
 * tests cover the version record read at start-up and the local resource check across repeated
 * launches with a kept persistent folder. They also cover ReOpen, the logo helpers, PLua's delayed
 * calls and engine events, and CodeVersion and JsonData used from Lua. Values read back from Lua
 * arrive as long, double, bool or string.
 */
using System.IO;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using DorvoVik;
using DorvoVik.Utils;
using Xunit;

public class LaunchTests
{
    [Fact]
    public void LaunchReachesLuaMain()
    {
        // The launch data's Lua main sets entered and resNumber, and the shipped record fills
        // CodeVersion's fields.
        LuaState lua = World.Launch(World.Data("launch"));
        Assert.Equal(true, lua["entered"]);
        Assert.Equal(3L, lua["resNumber"]);
        Assert.Equal("test", CodeVersion.StrPlat);
        Assert.True(CodeVersion.RES_UP);
        Assert.True(CodeVersion.Is_Split);
    }

    /// <summary>
    /// Where the launch caches the record, in the res folder, under the name GetRightFileName gives
    /// it.
    /// </summary>
    static string CachedRecord()
    {
        return Path.Combine(CUtils.GetResPath(), CUtils.GetRightFileName("xx_record_Ass_list.dat"));
    }

    [Fact]
    public void LocalResCheckClearsOnFirstRunAndNewerVersionOnly()
    {
        // First run: the res folder and PlayerPrefs are cleared and the shipped record is cached.
        World.NewFolders();
        Directory.CreateDirectory(CUtils.GetResPath());
        File.WriteAllText(Path.Combine(CUtils.GetResPath(), "stale"), "x");
        PlayerPrefs.SetString("k", "v");
        // keepPersistent true keeps the folder that holds the stale file and the res path made
        // above, so the launch itself must clear them.
        World.Launch(World.Data("launch"), true);
        Assert.False(File.Exists(Path.Combine(CUtils.GetResPath(), "stale")));
        Assert.False(PlayerPrefs.HasKey("k"));
        Assert.Contains("\"ver\":3", File.ReadAllText(CachedRecord()));

        // Equal version: the cache stays and the cached record's values are used.
        File.WriteAllText(Path.Combine(CUtils.GetResPath(), "kept"), "x");
        // Same version 3 as shipped but a different target, so StrPlat shows whether the cached
        // record was read instead of the shipped one.
        File.WriteAllText(CachedRecord(), "{\"ver\":3,\"up\":false,\"list\":{},\"split\":false,\"target\":\"cached\"}");
        World.Launch(World.Data("launch"), true);
        Assert.True(File.Exists(Path.Combine(CUtils.GetResPath(), "kept")));
        Assert.Equal("cached", CodeVersion.StrPlat);

        // A newer shipped version clears the cache and replaces the record.
        string newer = Path.Combine(Application.temporaryCachePath, "newer");
        // A second source holding the same three launch files plus a record at version 4.
        Directory.CreateDirectory(Path.Combine(newer, "lua"));
        foreach (string f in new[] { "logo_bg.png", "manifest.txt", "lua/main.lua" })
        {
            File.Copy(Path.Combine(World.Data("launch"), f), Path.Combine(newer, f));
        }
        File.WriteAllText(Path.Combine(newer, "record.json"), "{\"ver\":4,\"up\":false,\"list\":{},\"split\":false,\"target\":\"newer\"}");
        World.Launch(newer, true);
        Assert.False(File.Exists(Path.Combine(CUtils.GetResPath(), "kept")));
        // RES_NUMBER is a C# int, so the expected value is 4, not 4L.
        Assert.Equal(4, CodeVersion.RES_NUMBER);
        Assert.Equal("newer", CodeVersion.StrPlat);
        Assert.Contains("\"ver\":4", File.ReadAllText(CachedRecord()));
    }

    [Fact]
    public void ReOpenRestartsLuaAndRunsTheEntryAgain()
    {
        LuaState first = World.Launch(World.Data("launch"));
        // entered is reset first, so only a new run of main can set it true again.
        first.doString("entered = false DorvoVik.LoadFirstHelper.ReOpen()");
        // 0.2 s of frames gives the restart time to finish.
        PlayerLoop.Run(0.2f);
        Assert.True(first.isDisposed);
        Assert.NotSame(first, LuaSvr.mainState);
        Assert.Equal(true, LuaSvr.mainState["entered"]);
    }

    [Fact]
    public void LogoIsClearedThenTheLaunchObjectDestroyed()
    {
        LuaState lua = World.Launch(World.Data("launch"));
        Image logo = GameObject.Find("HighUI/loadingfirst").GetComponent<Image>();
        Assert.NotNull(logo.sprite);
        // The logo shown at launch has a texture one pixel wide.
        Assert.Equal(1, logo.sprite.texture.width);
        lua.doString("DorvoVik.LoadFirstHelper.DisshowLogo()");
        Assert.Null(logo.sprite);
        // DisshowLogo only clears the sprite; the object stays until DestroyLanch.
        Assert.NotNull(GameObject.Find("HighUI/loadingfirst"));
        lua.doString("DorvoVik.LoadFirstHelper.DestroyLanch()");
        // One frame is run because Unity's Object.Destroy takes effect at the end of a frame.
        PlayerLoop.Tick(1f / 30);
        Assert.Null(GameObject.Find("HighUI/loadingfirst"));
    }

    [Fact]
    public void DelayCallsBackAfterItsTimeUnlessStopped()
    {
        // Arguments after the delay are passed on to the callback; the second Delay's handle is
        // stopped before it can fire.
        LuaState lua = World.Lua(@"
            DorvoVik.PLua.Delay(function(a, b) fired = a .. b end, 0.5, 'x', 1)
            local h = DorvoVik.PLua.Delay(function() stopped = true end, 0.5)
            DorvoVik.PLua.StopDelay(h)");
        PlayerLoop.Run(0.4f);
        Assert.Null(lua["fired"]);
        // 0.4 s is short of the 0.5 s delay; another 0.2 s brings the total to 0.6 and the first
        // callback fires with "x1".
        PlayerLoop.Run(0.2f);
        Assert.Equal("x1", lua["fired"]);
        Assert.Null(lua["stopped"]);
    }

    [Fact]
    public void CodeVersionAndJsonDataFromLua()
    {
        // Version parts that are not numbers count as 0 ('1.2.x' gives 1,2,0), and an empty string
        // gives an empty table. Subtract returns -1 when the first version is older and 0 when
        // '1.2' and '1.2.0' compare equal.
        LuaState lua = World.Lua(@"
            split = table.concat(DorvoVik.CodeVersion.SplitVersion('1.2.x'), ',')
            empty = #DorvoVik.CodeVersion.SplitVersion('')
            older = DorvoVik.CodeVersion.Subtract('1.2.3', '1.3')
            same = DorvoVik.CodeVersion.Subtract('1.2', '1.2.0')
            app = DorvoVik.CodeVersion.APP_NUMBER
            local j = LitJson.JsonData.New()
            j:LuaAddElement('n', 5)
            j:LuaSetJson('s', 'hi')
            local arr = LitJson.JsonData()
            arr:LuaAddList(1)
            arr:LuaAddList('two')
            j:LuaAddElement('arr', arr)
            j:Add('k', true)
            json = j:ToJson()
            pretty = j:ToJsonFile()
            fromString = LitJson.JsonData('2.5'):ToDouble()
            fromBool = LitJson.JsonData(true):ToInt32()
            n = j:LuaGetJson('n'):ToInt32()
            text = tostring(j:LuaGetJson('s'))
            missing = j:LuaGetJson('nope') == nil
            second = arr:LuaGetIndex(1):ToJson()
            outside = arr:LuaGetIndex(2) == nil
            badArg = pcall(DorvoVik.CodeVersion.SplitVersion, {})
            badNum = pcall(function() return LitJson.JsonData('abc'):ToInt32() end)");
        Assert.Equal("1,2,0", lua["split"]);
        Assert.Equal(0L, lua["empty"]);
        Assert.Equal(-1L, lua["older"]);
        Assert.Equal(0L, lua["same"]);
        Assert.Equal(10000L, lua["app"]);
        // Keys come out in the order they were added.
        Assert.Equal("{\"n\":5,\"s\":\"hi\",\"arr\":[1,\"two\"],\"k\":true}", lua["json"]);
        Assert.Contains("\n", (string)lua["pretty"]);
        Assert.Equal(2.5, lua["fromString"]);
        // A JsonData made from true converts to 1.
        Assert.Equal(1L, lua["fromBool"]);
        Assert.Equal(5L, lua["n"]);
        Assert.Equal("hi", lua["text"]);
        Assert.Equal(true, lua["missing"]);
        // LuaGetIndex counts from 0: index 1 is "two" and index 2, past the end, gives nil.
        Assert.Equal("\"two\"", lua["second"]);
        Assert.Equal(true, lua["outside"]);
        // pcall returns false, so the call raised an error.
        Assert.Equal(false, lua["badArg"]);
        Assert.Equal(false, lua["badNum"]);
    }

    [Fact]
    public void PLuaHandsTheEngineEventsToLuaUntilRemoved()
    {
        // All four handlers are set on PLua.mIns; the pause handler also checks that it receives
        // that same instance.
        LuaState lua = World.Lua(@"
            local p = DorvoVik.PLua.mIns
            updates = 0
            p.updateFn = function(frame, ms) updates = updates + 1; lastMs = ms end
            p.onAppPauseFn = function(plua, paused) pausedFlag = paused; same = plua == p end
            p.onAppFocusFn = function(plua, focused) focusedFlag = focused end
            p.onAppQuitFn = function() quit = true end");
        PlayerLoop.Tick(0.05f);
        PlayerLoop.Pause(true);
        PlayerLoop.Focus(false);
        Application.Quit();
        Assert.Equal(1L, lua["updates"]);
        // A 0.05 s tick reaches updateFn as 50 ms.
        Assert.Equal(50L, lua["lastMs"]);
        Assert.Equal(true, lua["pausedFlag"]);
        Assert.Equal(true, lua["same"]);
        Assert.Equal(false, lua["focusedFlag"]);
        Assert.Equal(true, lua["quit"]);
        lua.doString("DorvoVik.PLua.mIns:RemoveAllEvents()");
        PlayerLoop.Tick(0.05f);
        // After RemoveAllEvents, a further tick no longer reaches Lua.
        Assert.Equal(1L, lua["updates"]);
    }
}
