using System.IO;
using SLua;
using UnityEngine;
using DorvoVik;
using DorvoVik.Utils;
using Xunit;

public class LaunchTests
{
    [Fact]
    public void LaunchReachesLuaMain()
    {
        LuaState lua = World.Launch(World.Data("launch"));
        Assert.Equal(true, lua["entered"]);
        Assert.Equal(3L, lua["resNumber"]);
        Assert.Equal("test", CodeVersion.StrPlat);
    }
}
