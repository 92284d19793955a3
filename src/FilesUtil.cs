/*
 * An empty static class marked for Lua binding, with no members.
 */
using SLua;

[CustomLuaClass]
public static class FilesUtil
{
}
