// Stand-in for the Pangle ad SDK: extra reward details.
namespace ByteDance.Union
{
	public interface IRewardBundleModel
	{
	}
}
