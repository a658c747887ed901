// Stand-in for the Pangle ad SDK: native ad (unused here).
namespace ByteDance.Union
{
	public sealed class NativeAd
	{
	}
}
