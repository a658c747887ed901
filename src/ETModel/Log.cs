/*
 * Writes errors and debug messages to the Unity console. Errors use the exception's full ToString
 * text, including the stack trace.
 */
using System;

namespace ETModel
{
	/// <summary>
	/// 日志，写到引擎的控制台
	/// </summary>
	public static class Log
	{
		public static void Error(Exception e)
		{
			UnityEngine.Debug.LogError(e.ToString());
		}

		public static void Debug(string msg)
		{
			UnityEngine.Debug.Log(msg);
		}
	}
}
