using System.Linq;
using SLua;
using UnityEngine;
using Xunit;

public class TweenTests
{
    [Fact]
    public void DoTweenExSequencesMoveLoopStopAndCountFromLua()
    {
        LuaState lua = World.Lua("nums = '' steps = 0");
        GameObject go = new GameObject("mover");
        lua["tw"] = go.AddComponent<DoTweenEx>();
        lua.doString(@"
            tw:Play(1):DOMoveX(10, 1, false):OnComplete(function() completed = true end)
            tw:Play(2):DOLocalMoveY(10, 1, false)
            tw:Play(3):DOMoveZ(5, 0.5, false):SetEase(1):SetLoops(2, 1):OnStepComplete(function() steps = steps + 1 end)
            tw:Play(4):DOToRiseNum(0, 5, 0.5, function(n) nums = nums .. n .. ',' end)");
        PlayerLoop.Run(0.5f);
        lua.doString("tw:Stop(2)");
        float stoppedAt = go.transform.position.y;
        Assert.InRange(stoppedAt, 1f, 9.9f);
        Assert.Null(lua["completed"]);
        PlayerLoop.Run(0.7f);
        Assert.Equal(10f, go.transform.position.x, 3);
        Assert.Equal(true, lua["completed"]);
        Assert.Equal(stoppedAt, go.transform.position.y);
        Assert.Equal(0f, go.transform.position.z, 3);
        Assert.Equal(2L, lua["steps"]);
        int[] nums = ((string)lua["nums"]).TrimEnd(',').Split(',').Select(int.Parse).ToArray();
        Assert.Equal(nums.OrderBy(n => n), nums);
        Assert.Equal(5, nums.Last());
        Assert.InRange(nums.Count(n => n == 5), 1, 2);
        Object.Destroy(go);
    }
}
