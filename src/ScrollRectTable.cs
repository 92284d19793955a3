/*
 * An empty MonoBehaviour tagged for SLua; Lua_ScrollRectTable registers it without members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class ScrollRectTable : MonoBehaviour
{
}
