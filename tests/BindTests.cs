using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class BindTests
{
    [Fact]
    public void EveryTypeThatBindCustomListsIsReachableFromLua()
    {
        LuaState lua = World.Lua(@"
            local names = { 'DorvoVik.CodeVersion', 'DorvoVik.LoadFirstHelper', 'DorvoVik.Loader.ManifestManager',
                'DorvoVik.Loader.ResourcesLoader', 'LitJson.JsonData', 'NetManager', 'DorvoVik.DownLoad.DownLoadProgress',
                'DorvoVik.DownLoad.BackGroundDownload', 'DorvoVik.PLua', 'DorvoVik.Coroutines', 'ContentImmediate',
                'DoTweenEx', 'DragRotate', 'HollowOutMask', 'IgnoreCanvasBounds', 'ImageAnimation', 'ScrollRectItem',
                'ScrollRectTable', 'SetCanvasBounds', 'ShadeController', 'TypeWriteEffect', 'UIEventController', 'CLog',
                'DorvoVik.Utils.CUtils', 'DorvoVik.Utils.Common', 'FilesUtil', 'DorvoVik.Utils.LuaHelper', 'BaseHero',
                'BaseMonster', 'HeroheadItem', 'SdkScript', 'System.Collections.Generic.List_1_int',
                'System.Collections.Generic.Dictionary_2_int_string', 'System.String' }
            local missing = {}
            for _, name in ipairs(names) do
                local t = _G
                for part in name:gmatch('[^.]+') do t = type(t) == 'table' and rawget(t, part) or nil end
                if type(t) ~= 'table' or getmetatable(t) == nil then missing[#missing + 1] = name end
            end
            missingList = table.concat(missing, ',')
            CLog.Log('a left-out context')
            rich = DorvoVik.Utils.LuaHelper.RichText('hi', 'FF0000')
            joined = DorvoVik.Utils.CUtils.PathCombine('file:///a/', '/b')");
        Assert.Equal("", lua["missingList"]);
        Assert.Equal("<color=#FF0000>hi</color>", lua["rich"]);
        Assert.Equal("file:///a/b", lua["joined"]);
    }

    static void Drag(System.Action<PointerEventData> step, float y)
    {
        Input.mousePosition = new Vector3(0, y, 0);
        step(new PointerEventData { position = new Vector2(0, y) });
    }

    [Fact]
    public void HeroheadItemLiftsOnAnUpwardDragUnlessOperationIsLocked()
    {
        LuaState lua = World.Lua("events = ''");
        GameObject list = new GameObject("list", typeof(RectTransform), typeof(ScrollRect));
        ScrollRect scroll = list.GetComponent<ScrollRect>();
        scroll.content = (RectTransform)new GameObject("content", typeof(RectTransform)).transform;
        HeroheadItem item = new GameObject("head", typeof(RectTransform), typeof(HeroheadItem)).GetComponent<HeroheadItem>();
        lua["item"] = item;
        lua["scroll"] = scroll;
        lua.doString(@"
            item.scrollRect = scroll
            item.starttouch = function() events = events .. 'start,' end
            item.movetouch = { '+=', function() events = events .. 'move,' end }
            item.endtouch = function() events = events .. 'end,' end");

        Drag(item.OnBeginDrag, 100);
        Drag(item.OnDrag, 110);
        Assert.Equal(new Vector3(0, 10, 0), item.transform.localPosition);
        Assert.Equal("", lua["events"]);
        Drag(item.OnDrag, 118);
        Drag(item.OnDrag, 130);
        Assert.Equal(new Vector3(-10000, -10000, 0), item.transform.localPosition);
        Drag(item.OnEndDrag, 130);
        Assert.Equal("start,move,end,", lua["events"]);
        Assert.Equal(Vector3.zero, item.transform.localPosition);

        lua.doString("DorvoVik.PLua.mIns.operatelock = true");
        Vector2 before = scroll.content.anchoredPosition;
        Drag(item.OnBeginDrag, 100);
        Drag(item.OnDrag, 140);
        Drag(item.OnEndDrag, 140);
        lua.doString("DorvoVik.PLua.mIns.operatelock = false");
        Assert.Equal("start,move,end,", lua["events"]);
        Assert.Equal(before + new Vector2(0, 40), scroll.content.anchoredPosition);
        Object.Destroy(list);
        Object.Destroy(item.gameObject);
    }
}
