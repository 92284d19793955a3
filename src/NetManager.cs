using System;
using LitJson;
using SLua;
using DorvoVik.Http;

/// <summary>
/// The game's HTTP requests from Lua; the callback runs on the main thread.
/// </summary>
[CustomLuaClass]
public class NetManager
{
    public static NetManager _inst;

    public static NetManager mIns
    {
        get
        {
            if (_inst == null)
            {
                _inst = new NetManager();
            }
            return _inst;
        }
    }

    // 拼接url参数，值做url编码
    public string UrlPutParam(string url, string key, string value)
    {
        return url + (url.IndexOf('?') < 0 ? "?" : "&") + key + "=" + Uri.EscapeDataString(value ?? string.Empty);
    }

    /// <summary>
    /// One request with each member of param, in the body for a POST, in the URL for a GET.
    /// Success means status 200; on a failure the text is the Response's error JSON.
    /// </summary>
    public void GetHttpData(string url, JsonData param, int timeout, Action<string, bool> callback, bool post)
    {
        Request request = post ? new Request("POST", url, timeout) : null;
        if (param != null)
        {
            foreach (string key in param.Keys)
            {
                JsonData value = param[key];
                string text = value.IsString ? (string)value : value.ToJson();
                if (post) { request.AddPostData(key, text); }
                else { url = UrlPutParam(url, key, text); }
            }
        }
        if (!post)
        {
            request = new Request("GET", url, timeout);
        }
        request.Send((req) =>
        {
            if (callback != null)
            {
                callback(req._classresponse.GetResponseText(), req._classresponse.StatusCode == 200);
            }
        });
    }
}
