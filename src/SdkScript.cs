/*
 * An empty MonoBehaviour tagged for SLua; Lua_SdkScript registers it without members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class SdkScript : MonoBehaviour
{
}
