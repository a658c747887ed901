// Stand-in for the Pangle ad SDK: events of a shown full-screen video ad.
namespace ByteDance.Union
{
	public interface IFullScreenVideoAdInteractionListener
	{
		void OnAdShow();
		void OnAdClose();
	}
}
