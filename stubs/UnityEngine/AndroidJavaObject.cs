// Stand-in for the Unity engine: Java object handle that does nothing off Android.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return default;
		}

		public void CallStatic(string methodName, params object[] args)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return default;
		}

		public IntPtr GetRawClass()
		{
			return IntPtr.Zero;
		}

		public IntPtr GetRawObject()
		{
			return IntPtr.Zero;
		}

		public void Dispose()
		{
		}
	}
}
