using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SLua;
using UnityEngine;
using DorvoVik;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the program as examples/Launch does, in folders of the test's own.
static class World
{
    // Every test starts from a launched program, with PLua and its Lua state.
    static World()
    {
        Launch(Data("launch"));
    }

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
        LuaSvr.mainState.Dispose();
        PLua.mIns.PreInitLua();
        LuaSvr.mainState.doString(script);
        return LuaSvr.mainState;
    }

    // Runs frames, letting real time pass for other threads, until the condition holds.
    public static bool RunUntil(Func<bool> done, double seconds = 10)
    {
        for (Stopwatch watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < seconds && !done();)
        {
            PlayerLoop.Tick(1f / 30);
            Thread.Sleep(5);
        }
        return done();
    }
}

// An HTTP server of the test's own on 127.0.0.1.
sealed class TestServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    public readonly string Url;

    public TestServer(Action<HttpListenerContext> handle)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(Url);
        listener.Start();
        Task.Run(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch (Exception) { return; }
                Task.Run(() =>
                {
                    try { handle(c); } catch (Exception) { }
                    try { c.Response.Close(); } catch (Exception) { }
                });
            }
        });
    }

    public void Dispose()
    {
        listener.Close();
    }
}
