// Stand-in for the Pangle ad SDK: rewarded video ad; showing it reports shown, completed, rewarded, closed.
namespace ByteDance.Union
{
	public sealed class RewardVideoAd : BlankAd
	{
		public IRewardAdInteractionListener InteractionListener { get; private set; }

		public void SetRewardAdInteractionListener(IRewardAdInteractionListener listener, bool callbackOnMainThread)
		{
			this.InteractionListener = listener;
		}

		public void SetAgainRewardAdInteractionListener(IRewardAdInteractionListener listener, bool callbackOnMainThread)
		{
		}

		public void ShowRewardVideoAd()
		{
			IRewardAdInteractionListener listener = this.InteractionListener;
			if (this.Disposed || listener == null)
			{
				return;
			}

			listener.OnAdShow();
			listener.OnVideoComplete();
			listener.OnRewardArrived(true, 0, null);
			listener.OnAdClose();
		}
	}
}
