/*
 * An empty MonoBehaviour tagged for SLua; Lua_ScrollRectItem registers it without members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class ScrollRectItem : MonoBehaviour
{
}
