// Stand-in for the Pangle ad SDK: answer to a rewarded video ad request.
namespace ByteDance.Union
{
	public interface IRewardVideoAdListener
	{
		void OnError(int code, string message);

		void OnRewardVideoAdLoad(RewardVideoAd ad);
	}
}
