// Stand-in for the Unity engine: raw JNI calls that do nothing off Android.
using System;

namespace UnityEngine
{
	public static class AndroidJNI
	{
		public static void CallVoidMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
		}
	}
}
