using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void TypeWriteEffectShowsTenCharactersASecondFromLua()
    {
        LuaState lua = World.Lua("calls = 0 function done() calls = calls + 1 end");
        GameObject go = new GameObject("say", typeof(RectTransform), typeof(Text), typeof(TypeWriteEffect));
        Text text = go.GetComponent<Text>();
        lua["writer"] = go.GetComponent<TypeWriteEffect>();
        lua.doString("writer:StartShow('hello', 10, done)");
        PlayerLoop.Run(0.3f, 0.1f);
        Assert.Equal("hel", text.text);
        Assert.Equal(0L, lua["calls"]);
        PlayerLoop.Run(0.5f, 0.1f);
        Assert.Equal("hello", text.text);
        Assert.Equal(1L, lua["calls"]);

        lua.doString("writer:StartShow('world', 10, done)");
        PlayerLoop.Run(0.2f, 0.1f);
        Assert.Equal("wo", text.text);
        lua.doString("writer:CompeleteShow()");
        Assert.Equal("world", text.text);
        PlayerLoop.Run(0.5f, 0.1f);
        Assert.Equal(2L, lua["calls"]);

        lua.doString("writer:StartShow('at once', 0, done)");
        Assert.Equal("at once", text.text);
        Assert.Equal(3L, lua["calls"]);
        Object.Destroy(go);
    }

    [Fact]
    public void FlyCamReachesEachWaypointInTurnAndLoops()
    {
        GameObject path = new GameObject("path");
        Vector3[] points = { new Vector3(0, 0, 60), new Vector3(60, 0, 60), new Vector3(60, 0, 0) };
        foreach (Vector3 p in points)
        {
            GameObject point = new GameObject("point");
            point.transform.SetParent(path.transform);
            point.transform.position = p;
        }
        path.AddComponent<WaypointCam>();
        FlyCam cam = new GameObject("cam").AddComponent<FlyCam>();
        cam.rotateSpeed = 3;
        List<int> reached = new List<int>();
        for (int frame = 0; frame < 30 * 60 && reached.Count < 4; frame++)
        {
            PlayerLoop.Tick(1f / 30);
            for (int i = 0; i < points.Length; i++)
            {
                bool near = Vector3.Distance(cam.transform.position, points[i]) < cam.magnitudeMax;
                if (near && (reached.Count == 0 || reached[reached.Count - 1] != i)) { reached.Add(i); }
            }
        }
        Assert.Equal(new[] { 0, 1, 2, 0 }, reached);
        Object.Destroy(path);
        Object.Destroy(cam.gameObject);
        PlayerLoop.Tick(1f / 30);
    }
}
