// Stand-in for the Pangle ad SDK: loader that answers each request at once with one blank ad, or with "no fill" when a test sets NoFill.
using System.Collections.Generic;

namespace ByteDance.Union
{
	public sealed class AdNative
	{
		/// <summary>
		/// Set only by a test: every load then fails with "no fill".
		/// </summary>
		public static bool NoFill;

		public void LoadExpressBannerAd(AdSlot adSlot, IExpressAdListener listener, bool callbackOnMainThread)
		{
			if (NoFill)
			{
				listener.OnError(20001, "no fill");
				return;
			}
			listener.OnExpressAdLoad(new List<ExpressAd> { new ExpressAd() });
		}

		public void LoadFullScreenVideoAd(AdSlot adSlot, IFullScreenVideoAdListener listener, bool callbackOnMainThread)
		{
			if (NoFill)
			{
				listener.OnError(20001, "no fill");
				return;
			}
			listener.OnFullScreenVideoAdLoad(new FullScreenVideoAd());
		}

		public void LoadRewardVideoAd(AdSlot adSlot, IRewardVideoAdListener listener, bool callbackOnMainThread)
		{
			if (NoFill)
			{
				listener.OnError(20001, "no fill");
				return;
			}
			listener.OnRewardVideoAdLoad(new RewardVideoAd());
		}
	}
}
