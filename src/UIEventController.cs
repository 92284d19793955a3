/*
 * An empty MonoBehaviour tagged for SLua; Lua_UIEventController registers it without members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class UIEventController : MonoBehaviour
{
}
