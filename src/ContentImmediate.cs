/*
 * An empty MonoBehaviour marked for Lua binding, with no members.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class ContentImmediate : MonoBehaviour
{
}
