/*
 * Drives DoTweenEx from Lua under simulated frames and checks where the tweened objects end up and
 * which callbacks ran. Play(n) returns the tween for slot n, and the chained calls set its target,
 * timing, loops and callbacks. The tests cover stopping one slot, loops, a number count-up, a
 * tween that throws beside others, and the UI, jump, path, rotation and shake shortcuts.
 */
using System.Linq;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TweenTests
{
    [Fact]
    public void DoTweenExSequencesMoveLoopStopAndCountFromLua()
    {
        LuaState lua = World.Lua("nums = '' steps = 0");
        GameObject go = new GameObject("mover");
        lua["tw"] = go.AddComponent<DoTweenEx>();
        // Slot 1 moves x and reports completion, slot 2 moves y, slot 3 loops z twice and counts
        // each loop, and slot 4 counts 0 to 5 into nums.
        lua.doString(@"
            tw:Play(1):DOMoveX(10, 1, false):OnComplete(function() completed = true end)
            tw:Play(2):DOLocalMoveY(10, 1, false)
            tw:Play(3):DOMoveZ(5, 0.5, false):SetEase(1):SetLoops(2, 1):OnStepComplete(function() steps = steps + 1 end)
            tw:Play(4):DOToRiseNum(0, 5, 0.5, function(n) nums = nums .. n .. ',' end)");
        PlayerLoop.Run(0.5f);
        lua.doString("tw:Stop(2)");
        float stoppedAt = go.transform.position.y;
        // After 0.5 s of a 1 s tween, y is between its ends when slot 2 is stopped.
        Assert.InRange(stoppedAt, 1f, 9.9f);
        Assert.Null(lua["completed"]);
        PlayerLoop.Run(0.7f);
        Assert.Equal(10f, go.transform.position.x, 3);
        Assert.Equal(true, lua["completed"]);
        // At 1.2 s in total, slot 1 has finished at x = 10 and completed, while the stopped y has
        // not moved.
        Assert.Equal(stoppedAt, go.transform.position.y);
        // z is back at 0 after its two loops, with one step callback per loop.
        Assert.Equal(0f, go.transform.position.z, 3);
        Assert.Equal(2L, lua["steps"]);
        int[] nums = ((string)lua["nums"]).TrimEnd(',').Split(',').Select(int.Parse).ToArray();
        // The counted numbers only rise, end at 5 and report 5 exactly once.
        Assert.Equal(nums.OrderBy(n => n), nums);
        Assert.Equal(5, nums.Last());
        Assert.Equal(1, nums.Count(n => n == 5));
        Object.Destroy(go);
    }

    [Fact]
    public void DoTweenExTweensGoOnPastOneThatThrowsAndLoopIncrementally()
    {
        LuaState lua = World.Lua("");
        GameObject noImage = new GameObject("no image", typeof(DoTweenEx)), mover = new GameObject("mover", typeof(DoTweenEx)), stepper = new GameObject("stepper", typeof(DoTweenEx));
        lua["a"] = noImage.GetComponent<DoTweenEx>();
        lua["b"] = mover.GetComponent<DoTweenEx>();
        lua["c"] = stepper.GetComponent<DoTweenEx>();
        lua.doString(@"
            a:Play(1):DoImgFade(0, 0.1)
            b:Play(1):DOMoveX(10, 0.5, false)
            c:Play(1):DOMoveX(10, 0.5, false):SetLoops(2, 2)");
        PlayerLoop.Run(1.2f);
        Assert.Equal(10f, mover.transform.position.x, 3);
        // With loop type 2, the second loop starts from the first loop's end, so c finishes at 10
        // + 10 = 20.
        Assert.Equal(20f, stepper.transform.position.x, 3);
        Object.Destroy(noImage);
        Object.Destroy(mover);
        Object.Destroy(stepper);
    }

    [Fact]
    public void DoTweenExShortcutsReachTheirEndsFromLua()
    {
        LuaState lua = World.Lua("sliderCalls = 0");
        GameObject jumper = new GameObject("jumper", typeof(DoTweenEx)), walker = new GameObject("walker", typeof(DoTweenEx));
        GameObject ui = new GameObject("ui", typeof(RectTransform), typeof(Image), typeof(Text), typeof(CanvasGroup), typeof(Slider), typeof(DoTweenEx));
        GameObject cam = new GameObject("cam", typeof(Camera), typeof(DoTweenEx));
        cam.transform.localPosition = new Vector3(1, 2, 3);
        lua["a"] = jumper.GetComponent<DoTweenEx>();
        lua["b"] = walker.GetComponent<DoTweenEx>();
        lua["c"] = ui.GetComponent<DoTweenEx>();
        lua["cam"] = cam.GetComponent<DoTweenEx>();
        lua.doString(@"
            a:Play(1):DoJump({ x = 5, y = 0, z = 0 }, 0.5, false, 2, 1)
            b:Play(1):DoPath({ { x = 0, y = 5, z = 0 }, { x = 5, y = 5, z = 0 } }, 0.5)
            c:Play(1):DOAnchorPos({ x = 3, y = 4, z = 0 }, 0.5, false)
            c:Play(2):DOSizeDelta({ x = 100, y = 50 }, 0.5)
            c:Play(3):DoImgFade(0, 0.5)
            c:Play(4):DoText('hello', 0.5)
            c:Play(5):DoParentFade(0.5, 0.5)
            c:Play(6):DoRotate({ x = 0, y = 90, z = 0 }, 0.5)
            c:Play(7):DOSliderMove(100, 50, 0.5, function() sliderCalls = sliderCalls + 1 end)
            cam:Play(1):ShakePosition(0.5, 1, 10, 90, false)");
        PlayerLoop.Run(0.25f);
        // Mid-run checks: the jumper is in the air and the shake has moved the camera.
        Assert.True(jumper.transform.position.y > 1);
        Assert.NotEqual(new Vector3(1, 2, 3), cam.transform.localPosition);
        // 0.75 s in total is past every 0.5 s tween, so all are at their ends and the camera shake
        // has returned it to (1, 2, 3).
        PlayerLoop.Run(0.5f);
        Assert.Equal(new Vector3(5, 0, 0), jumper.transform.position);
        Assert.Equal(new Vector3(5, 5, 0), walker.transform.position);
        RectTransform rect = (RectTransform)ui.transform;
        Assert.Equal(new Vector2(3, 4), rect.anchoredPosition);
        Assert.Equal(new Vector2(100, 50), rect.sizeDelta);
        Assert.Equal(0f, ui.GetComponent<Image>().color.a);
        Assert.Equal("hello", ui.GetComponent<Text>().text);
        Assert.Equal(0.5f, ui.GetComponent<CanvasGroup>().alpha);
        // Rotation is compared to two decimal places.
        Assert.Equal(90f, ui.transform.eulerAngles.y, 2);
        Assert.Equal(0.5f, ui.GetComponent<Slider>().value);
        Assert.Equal(1L, lua["sliderCalls"]);
        Assert.Equal(new Vector3(1, 2, 3), cam.transform.localPosition);
        foreach (GameObject go in new[] { jumper, walker, ui, cam }) { Object.Destroy(go); }
    }
}
