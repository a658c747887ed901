// Stand-in for the Pangle ad SDK: events of a shown rewarded video ad.
namespace ByteDance.Union
{
	public interface IRewardAdInteractionListener
	{
		void OnAdShow();
		void OnVideoComplete();
		void OnRewardArrived(bool isRewardValid, int rewardType, IRewardBundleModel extraInfo);
		void OnAdClose();
	}
}
