// Stand-in for the Unity engine: JNI helpers that do nothing off Android.
using System;

namespace UnityEngine
{
	public static class AndroidJNIHelper
	{
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
		{
			return IntPtr.Zero;
		}

		public static jvalue[] CreateJNIArgArray(object[] args)
		{
			return new jvalue[args?.Length ?? 0];
		}

		public static void DeleteJNIArgArray(object[] args, jvalue[] jniArgs)
		{
		}
	}
}
