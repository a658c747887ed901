// Stand-in for the Pangle ad SDK: express full-screen video ad (never loaded here).
namespace ByteDance.Union
{
	public sealed class ExpressFullScreenVideoAd
	{
	}
}
