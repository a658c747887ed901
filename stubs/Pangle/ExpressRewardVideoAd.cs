// Stand-in for the Pangle ad SDK: express rewarded video ad (never loaded here).
namespace ByteDance.Union
{
	public sealed class ExpressRewardVideoAd
	{
	}
}
