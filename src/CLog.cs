/*
 * Sends the project's log messages to Unity's Debug log. LogFormat fills in the format with
 * string.Format first, so a bad format throws there.
 */
using UnityEngine;
using SLua;

/// <summary>
/// The project's log, written through Debug.
/// </summary>
[CustomLuaClass]
public static class CLog
{
    public static void Log(string message, Object context = null)
    {
        Debug.Log(message, context);
    }

    public static void LogError(string message)
    {
        Debug.LogError(message);
    }

    public static void LogFormat(string format, params object[] args)
    {
        Debug.Log(string.Format(format, args));
    }
}
