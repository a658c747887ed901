// Stand-in for the Pangle ad SDK: shows and destroys express ads by handle.
using System.Collections.Generic;
using UnityEngine;

namespace ByteDance.Union
{
	public sealed class NativeAdManager
	{
		private static readonly NativeAdManager instance = new NativeAdManager();
		private readonly Dictionary<int, ExpressAd> ads = new Dictionary<int, ExpressAd>();

		public static NativeAdManager Instance()
		{
			return instance;
		}

		internal void Add(ExpressAd ad)
		{
			this.ads[ad.handle] = ad;
		}

		internal void Remove(int handle)
		{
			this.ads.Remove(handle);
		}

		public void ShowExpressBannerAd(AndroidJavaObject activity, int handle, IExpressAdInteractionListener listener,
			IDislikeInteractionListener dislikeListener, bool callbackOnMainThread)
		{
			// Nothing is drawn here; the stub only reports OnAdShow. The Pangle SDK instead shows
			// the banner on screen.
			if (this.ads.TryGetValue(handle, out ExpressAd ad))
			{
				listener?.OnAdShow(ad);
			}
		}

		public void DestoryExpressAd(int handle)
		{
			if (this.ads.TryGetValue(handle, out ExpressAd ad))
			{
				ad.Dispose();
			}
		}
	}
}
