/*
 * Checks from Lua how BaseHero and BaseMonster forward animation events to _luaFunCallback. For
 * the hero it also covers its two AudioSources following Time.timeScale and the gray shader toggle
 * on its skinned mesh's material. Each test builds its GameObjects by hand and destroys them at
 * the end.
 */
using SLua;
using UnityEngine;
using Xunit;

public class HeroTests
{
    [Fact]
    public void HeroEventsAudioAndShadersFromLua()
    {
        // events collects each callback call as letter, event number and comma.
        LuaState lua = World.Lua("events = ''");
        GameObject go = new GameObject("hero", typeof(Animator));
        GameObject body = new GameObject("body", typeof(SkinnedMeshRenderer));
        body.transform.SetParent(go.transform);
        Shader standard = Shader.Find("Standard");
        body.GetComponent<SkinnedMeshRenderer>().sharedMaterial = new Material(standard);
        BaseHero hero = go.AddComponent<BaseHero>();
        Material m0 = new Material(standard), m1 = new Material(Shader.Find("Unlit/Texture"));
        lua["hero"] = hero;
        lua["m0"] = m0;
        lua["m1"] = m1;
        // A plain function sets the callback; the { '+=', f } and { '-=', f } tables add and
        // remove one extra handler without replacing the first.
        lua.doString(@"
            local function second(i) events = events .. 'b' .. i .. ',' end
            hero._luaFunCallback = function(i) events = events .. 'a' .. i .. ',' end
            hero._luaFunCallback = { '+=', second }
            function removeSecond() hero._luaFunCallback = { '-=', second } end
            music, skill = hero:GetAudioCom(1), hero:GetAudioCom(2)
            hero._mat = { m0, m1 }");
        hero.AniEvent(3);
        lua.doString("removeSecond()");
        hero.AniEvent(4);
        // Event 3 reaches both handlers in order, "a3,b3,"; after removeSecond, event 4 reaches
        // only the first, "a4,".
        Assert.Equal("a3,b3,a4,", lua["events"]);
        Assert.Equal(AnimatorCullingMode.AlwaysAnimate, go.GetComponent<Animator>().cullingMode);

        AudioSource music = (AudioSource)lua["music"], skill = (AudioSource)lua["skill"];
        Assert.NotSame(music, skill);
        Assert.False(music.playOnAwake || skill.playOnAwake);
        // With timeScale 2, SetAudio leaves the skill source at pitch 2 and the music source at 1.
        Time.timeScale = 2;
        lua.doString("hero:SetAudio()");
        // Reset before asserting, so a failed check cannot leave the global time scale doubled for
        // later tests.
        Time.timeScale = 1;
        Assert.Equal(2f, skill.pitch);
        Assert.Equal(1f, music.pitch);

        SkinnedMeshRenderer skin = body.GetComponent<SkinnedMeshRenderer>();
        lua.doString("hero:ChangeShader(true)");
        Assert.Equal("Custom/GrayImages", skin.sharedMaterial.shader.name);
        lua.doString("hero:ChangeShader(false)");
        // Turning gray off restores the exact Standard shader object the material started with.
        Assert.Same(standard, skin.sharedMaterial.shader);
        // ChangeModleShader(1) puts m1 from _mat on the mesh; a gray round trip must then leave m1
        // on its own Unlit/Texture shader.
        lua.doString("hero:ChangeModleShader(1) hero:ChangeShader(true) hero:ChangeShader(false)");
        Assert.Same(m1, skin.sharedMaterial);
        Assert.Equal("Unlit/Texture", m1.shader.name);
        Object.Destroy(go);
    }

    [Fact]
    public void MonsterEventsReachLua()
    {
        LuaState lua = World.Lua("");
        BaseMonster monster = new GameObject("monster", typeof(Animator)).AddComponent<BaseMonster>();
        lua["monster"] = monster;
        lua.doString("monster._luaFunCallback = function(i) got = i end");
        // One frame runs before the event is raised.
        PlayerLoop.Tick(1f / 30);
        monster.AniEvent(7);
        // Lua integers come back as long, hence 7L.
        Assert.Equal(7L, lua["got"]);
        Assert.Equal(AnimatorCullingMode.AlwaysAnimate, monster.GetComponent<Animator>().cullingMode);
        Object.Destroy(monster.gameObject);
    }
}
