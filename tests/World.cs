using System;
using System.IO;
using SLua;
using UnityEngine;
using DorvoVik;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the program as examples/Launch does, in folders of the test's own.
static class World
{
    public static string Data(string name)
    {
        return Path.Combine(AppContext.BaseDirectory, "data", name);
    }

    // Fresh streaming, persistent and cache folders; keepPersistent keeps the last persistent one.
    public static void NewFolders(bool keepPersistent = false)
    {
        string root = Path.Combine(Path.GetTempPath(), "dorvovik-tests", Guid.NewGuid().ToString("N"));
        Application.streamingAssetsPath = Path.Combine(root, "streaming");
        Application.temporaryCachePath = Path.Combine(root, "cache");
        Directory.CreateDirectory(Application.temporaryCachePath);
        if (!keepPersistent) { Application.persistentDataPath = Path.Combine(root, "persistent"); }
    }

    // Scene 0 from the given sources, run until Lua's main has run; a later launch restarts Lua as ReOpen does.
    public static LuaState Launch(string source, bool keepPersistent = false)
    {
        NewFolders(keepPersistent);
        global::Launch.MakeStreamingAssets(source, Application.streamingAssetsPath);
        PLua.firstEnter = GameObject.Find("PLua") == null;
        global::Launch.Start();
        PlayerLoop.Run(0.2f);
        return LuaSvr.mainState;
    }

    // A Lua state made by the program's own PLua, running the given script.
    public static LuaState Lua(string script)
    {
        PLua.mIns.PreInitLua();
        LuaSvr.mainState.doString(script);
        return LuaSvr.mainState;
    }
}
