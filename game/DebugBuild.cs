/*
 * Wraps Unity's Debug logging so messages, warnings, errors and exceptions are written only in
 * development builds.
 */
#pragma warning disable 612

using UnityEngine;
using System;

public static class DebugBuild
{
	/// <summary>
	/// Read once at class initialisation; Debug.isDebugBuild is also true inside the Editor.
	/// </summary>
	public static readonly bool isDebugBuild = Debug.isDebugBuild;

	public static void Log(object message)
	{
		if (isDebugBuild)
		{
			Debug.Log(message);
		}
	}
	public static void LogError(object message)
	{
		if (isDebugBuild)
		{
			Debug.LogError(message);
		}
	}

	public static void LogWarning(object message)
	{
		if (isDebugBuild)
		{
			Debug.LogWarning(message);
		}
	}
	public static void LogException(Exception exception)
	{
		if (isDebugBuild)
		{
			Debug.LogException(exception);
		}
	}
}
