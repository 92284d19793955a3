/*
 * An empty MonoBehaviour tagged for SLua; Lua_ShadeController registers it without members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class ShadeController : MonoBehaviour
{
}
