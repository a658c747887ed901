// Stand-in for the Pangle ad SDK: express splash ad (unused here).
namespace ByteDance.Union
{
	public sealed class BUExpressSplashAd
	{
	}
}
