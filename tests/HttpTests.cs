/*
 * Covers NetManager.GetHttpData called from Lua and the Request/Response classes used directly,
 * against a local server. The server records each request's method, query and body in seen and
 * answers "ok-METHOD". HEAD answers report a length of 1234 with no body, and /slow is held for
 * two seconds to force a timeout.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using SLua;
using UnityEngine;
using DorvoVik.Http;
using Xunit;

public class HttpTests
{
    readonly ConcurrentQueue<string> seen = new ConcurrentQueue<string>();

    // Answers "ok-METHOD" after recording the query and body; /slow answers after two seconds.
    TestServer Server()
    {
        return new TestServer(c =>
        {
            // Two seconds exceeds both the 300 ms request timeout and the 1.5 s wait used in the
            // timeout test.
            if (c.Request.Url.AbsolutePath == "/slow") { Thread.Sleep(2000); }
            string body = new StreamReader(c.Request.InputStream).ReadToEnd();
            seen.Enqueue(c.Request.HttpMethod + " " + c.Request.Url.Query + " " + body);
            byte[] data = Encoding.UTF8.GetBytes("ok-" + c.Request.HttpMethod);
            // HEAD gets a made-up length of 1234 and no body, so only the header can carry the
            // value read back later.
            c.Response.ContentLength64 = c.Request.HttpMethod == "HEAD" ? 1234 : data.Length;
            if (c.Request.HttpMethod != "HEAD") { c.Response.OutputStream.Write(data, 0, data.Length); }
        });
    }

    [Fact]
    public void NetManagerSendsGetAndPostParametersFromLua()
    {
        using (TestServer server = Server())
        {
            LuaState lua = World.Lua("");
            lua["url"] = server.Url;
            // The last argument false makes this a GET; p's entries are appended to the query that
            // is already in the URL.
            lua.doString(@"
                local p = LitJson.JsonData.New()
                p:LuaSetJson('a', '1 2')
                p:LuaAddElement('b', 3)
                NetManager.mIns:GetHttpData(url .. 'q?x=1', p, 5000, function(text, ok) got = text .. tostring(ok) end, false)");
            Assert.True(World.RunUntil(() => lua["got"] != null));
            Assert.Equal("ok-GETtrue", lua["got"]);
            lua.doString(@"
                got = nil
                local p = LitJson.JsonData.New()
                p:LuaSetJson('a', '1 2')
                NetManager.mIns:GetHttpData(url .. 'q', p, 5000, function(text, ok) got = text .. tostring(ok) end, true)");
            Assert.True(World.RunUntil(() => lua["got"] != null));
            Assert.Equal("ok-POSTtrue", lua["got"]);
            // The GET has an empty body, hence the trailing space, and its query joins x=1 with a
            // and b, the space escaped as %20. The POST has an empty query, hence two spaces, and
            // its body escapes every byte of "1 2" as %31%20%32.
            Assert.Equal(new[] { "GET ?x=1&a=1%202&b=3 ", "POST  a=%31%20%32" }, seen.ToArray());
        }
    }

    [Fact]
    public void UnansweredRequestTimesOutAsAFailedCall()
    {
        using (TestServer server = Server())
        {
            LuaState lua = World.Lua("");
            lua["url"] = server.Url + "slow";
            lua.doString("NetManager.mIns:GetHttpData(url, nil, 300, function(text, ok) got = text; success = ok end, false)");
            // The wait ends before the server's two-second reply, so got can only be set by the
            // 300 ms timeout.
            Assert.True(World.RunUntil(() => lua["got"] != null, 1.5));
            Assert.Equal(false, lua["success"]);
            // On failure the callback text begins as a JSON object with code 0.
            Assert.StartsWith("{\"code\":0,\"msg\":\"", (string)lua["got"]);
        }
    }

    [Fact]
    public void HeadGivesTheContentLengthAndGetSavesToFile()
    {
        // Fresh folders, so the saved file below is looked for in an empty cache folder.
        World.NewFolders();
        using (TestServer server = Server())
        {
            Response head = null, get = null;
            // Both requests run at once; each callback keeps its Response from _classresponse.
            new Request("HEAD", server.Url, 5000).Send(r => head = r._classresponse);
            new Request("GET", server.Url, 5000).Send(r => get = r._classresponse);
            Assert.True(World.RunUntil(() => head != null && get != null));
            Assert.Equal(200, head.StatusCode);
            // For HEAD the response text is the Content-Length value, 1234.
            Assert.Equal("1234", head.GetResponseText());
            // A bare name is saved under temporaryCachePath, as the next line reads it.
            get.SaveResponseToFile("saved.txt");
            Assert.Equal("ok-GET", File.ReadAllText(Path.Combine(Application.temporaryCachePath, "saved.txt")));
        }
    }
}
