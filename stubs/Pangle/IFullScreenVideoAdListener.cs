// Stand-in for the Pangle ad SDK: answer to a full-screen video ad request.
namespace ByteDance.Union
{
	public interface IFullScreenVideoAdListener
	{
		void OnError(int code, string message);

		void OnFullScreenVideoAdLoad(FullScreenVideoAd ad);
	}
}
