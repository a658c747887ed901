// Stand-in for the Pangle ad SDK: events of a shown express ad.
namespace ByteDance.Union
{
	public interface IExpressAdInteractionListener
	{
		void OnAdShow(ExpressAd ad);
	}
}
