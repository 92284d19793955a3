/*
 * An empty static class marked for Lua binding, with no members.
 */
using SLua;

namespace DorvoVik.Utils
{
    [CustomLuaClass]
    public static class Common
    {
    }
}
