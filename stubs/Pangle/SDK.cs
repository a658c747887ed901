// Stand-in for the Pangle ad SDK: entry point that hands out the ad loader.
namespace ByteDance.Union
{
	public static class SDK
	{
		public static AdNative CreateAdNative()
		{
			return new AdNative();
		}

		public static void RequestPermissionIfNecessary()
		{
		}
	}
}
