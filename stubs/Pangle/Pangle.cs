// Stand-in for the Pangle ad SDK: SDK start-up, which reports success at once.
using System;

namespace PangleBase
{
	public static class Pangle
	{
		public static void InitializeSDK(Action<bool, string> callback, object config)
		{
			callback?.Invoke(true, "stand-in SDK ready");
		}
	}
}
