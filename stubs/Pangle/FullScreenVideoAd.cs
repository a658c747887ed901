// Stand-in for the Pangle ad SDK: full-screen video ad; showing it reports shown, then closed.
namespace ByteDance.Union
{
	public sealed class FullScreenVideoAd : BlankAd
	{
		public IFullScreenVideoAdInteractionListener InteractionListener { get; private set; }

		public void SetFullScreenVideoAdInteractionListener(IFullScreenVideoAdInteractionListener listener, bool callbackOnMainThread)
		{
			this.InteractionListener = listener;
		}

		public void ShowFullScreenVideoAd()
		{
			IFullScreenVideoAdInteractionListener listener = this.InteractionListener;
			if (this.Disposed || listener == null)
			{
				return;
			}

			listener.OnAdShow();
			listener.OnAdClose();
		}
	}
}
