// Stand-in for the Pangle ad SDK: loader that answers each request at once with one blank ad.
using System.Collections.Generic;

namespace ByteDance.Union
{
	public sealed class AdNative
	{
		public void LoadExpressBannerAd(AdSlot adSlot, IExpressAdListener listener, bool callbackOnMainThread)
		{
			listener.OnExpressAdLoad(new List<ExpressAd> { new ExpressAd() });
		}

		public void LoadFullScreenVideoAd(AdSlot adSlot, IFullScreenVideoAdListener listener, bool callbackOnMainThread)
		{
			listener.OnFullScreenVideoAdLoad(new FullScreenVideoAd());
		}

		public void LoadRewardVideoAd(AdSlot adSlot, IRewardVideoAdListener listener, bool callbackOnMainThread)
		{
			listener.OnRewardVideoAdLoad(new RewardVideoAd());
		}
	}
}
