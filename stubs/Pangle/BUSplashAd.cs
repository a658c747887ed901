// Stand-in for the Pangle ad SDK: splash ad (unused here).
namespace ByteDance.Union
{
	public sealed class BUSplashAd
	{
	}
}
