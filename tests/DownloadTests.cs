/*
 * Exercises BackGroundDownload, driven from Lua, against a local TestServer that serves two fixed
 * byte arrays and honours open-ended Range headers. Each test starts from fresh folders and queues
 * one or more files through the Download helper. It then checks the Lua callbacks' records, the
 * bytes on disk and the Range headers the server saw.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using SLua;
using UnityEngine;
using DorvoVik.DownLoad;
using Xunit;

public class DownloadTests
{
    /// <summary>
    /// 1000 bytes, matching the size 1000 the Lua script passes to AddList for 'a'; i * 7 wraps
    /// when cast to byte.
    /// </summary>
    static readonly byte[] A = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
    /// <summary>
    /// 3000 bytes, matching the 3000 given for every name other than 'a'; A plus B makes the 4000
    /// total checked in progress.
    /// </summary>
    static readonly byte[] B = Enumerable.Range(0, 3000).Select(i => (byte)(i * 13)).ToArray();
    /// <summary>
    /// Every request's Range header is queued here, or an empty string when absent; xUnit makes a
    /// new instance per test, so each test sees only its own requests.
    /// </summary>
    readonly ConcurrentQueue<string> ranges = new ConcurrentQueue<string>();

    // Serves /a and /b, honouring "Range: bytes=N-".
    TestServer Server()
    {
        Dictionary<string, byte[]> files = new Dictionary<string, byte[]> { { "/a", A }, { "/b", B } };
        return new TestServer(c =>
        {
            if (!files.TryGetValue(c.Request.Url.AbsolutePath, out byte[] data)) { c.Response.StatusCode = 404; return; }
            string range = c.Request.Headers["Range"];
            ranges.Enqueue(range ?? "");
            // Only the "bytes=N-" form is parsed: "bytes=1200-" loses its six-character prefix and
            // trailing dash, giving 1200.
            int from = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
            // 206 is set only for ranged requests; plain requests keep the listener's default
            // status.
            if (range != null) { c.Response.StatusCode = 206; }
            // Sends the tail from the requested offset, e.g. 3000 - 1200 = 1800 bytes of B.
            c.Response.ContentLength64 = data.Length - from;
            c.Response.OutputStream.Write(data, from, data.Length - from);
        });
    }

    /// <summary>
    /// Queues each name as url+name into dir/name.bin with its expected size. Lua records the last
    /// progress as "FileLen/TotalLen", the last five characters of each finished path, and the
    /// final ok flag.
    /// </summary>
    static LuaState Download(TestServer server, string dir, int method, params string[] names)
    {
        LuaState lua = World.Lua("steps = ''");
        BackGroundDownload down = new GameObject("download").AddComponent<BackGroundDownload>();
        lua["down"] = down;
        lua["url"] = server.Url;
        lua["dir"] = dir;
        lua["method"] = method;
        lua["names"] = names;
        lua.doString(@"
            down.DownMethod = method
            for _, n in ipairs(names) do down:AddList(url .. n, dir .. '/' .. n .. '.bin', n == 'a' and 1000 or 3000) end
            down.DownLoadProgressCallback = function(p) progress = p.FileLen .. '/' .. p.TotalLen end
            down.DownLoadStepCompleteCallback = function(path) steps = steps .. path:sub(-5) .. ';' end
            down.DownLoadCompleteCallback = function(ok) done = ok end
            down:Begin()");
        // RunUntil gives up after its default ten seconds and returns false, so a stuck download
        // fails here instead of hanging.
        Assert.True(World.RunUntil(() => lua["done"] != null));
        Object.Destroy(down.gameObject);
        return lua;
    }

    [Fact]
    public void ListOfTwoArrivesWithProgressAndSteps()
    {
        World.NewFolders();
        using (TestServer server = Server())
        {
            // Method 0 with both files: steps follow list order and the final progress covers 1000
            // + 3000 bytes.
            LuaState lua = Download(server, Application.temporaryCachePath, 0, "a", "b");
            Assert.Equal(true, lua["done"]);
            Assert.Equal("a.bin;b.bin;", lua["steps"]);
            Assert.Equal("4000/4000", lua["progress"]);
            Assert.Equal(A, File.ReadAllBytes(Path.Combine(Application.temporaryCachePath, "a.bin")));
            Assert.Equal(B, File.ReadAllBytes(Path.Combine(Application.temporaryCachePath, "b.bin")));
        }
    }

    [Fact]
    public void HalfWrittenTmpIsResumedWithARangeRequest()
    {
        World.NewFolders();
        // A .tmp holding B's first 1200 bytes must make the download ask for "bytes=1200-",
        // rebuild all of B and remove the .tmp.
        File.WriteAllBytes(Path.Combine(Application.temporaryCachePath, "b.bin.tmp"), B.Take(1200).ToArray());
        using (TestServer server = Server())
        {
            LuaState lua = Download(server, Application.temporaryCachePath, 0, "b");
            Assert.Equal(true, lua["done"]);
            Assert.Equal(new[] { "bytes=1200-" }, ranges.ToArray());
            Assert.Equal(B, File.ReadAllBytes(Path.Combine(Application.temporaryCachePath, "b.bin")));
            Assert.False(File.Exists(Path.Combine(Application.temporaryCachePath, "b.bin.tmp")));
        }
    }

    [Fact]
    public void MissingFileEndsTheListAsFailed()
    {
        World.NewFolders();
        using (TestServer server = Server())
        {
            // With method 1, the 404 for "missing" ends the list as failed after 'a' has finished,
            // and no file is left for it.
            LuaState lua = Download(server, Application.temporaryCachePath, 1, "a", "missing");
            Assert.Equal(false, lua["done"]);
            Assert.Equal("a.bin;", lua["steps"]);
            Assert.False(File.Exists(Path.Combine(Application.temporaryCachePath, "missing.bin")));
        }
    }
}
