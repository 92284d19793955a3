/*
 * An empty MonoBehaviour tagged for SLua; Lua_SetCanvasBounds registers it without members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class SetCanvasBounds : MonoBehaviour
{
}
