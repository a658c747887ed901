// Stand-in for the Pangle ad SDK: express (banner) ad, known to NativeAdManager by its handle.
namespace ByteDance.Union
{
	public sealed class ExpressAd : BlankAd
	{
		private static int lastHandle;
		public readonly int handle;

		public ExpressAd()
		{
			this.handle = ++lastHandle;
			NativeAdManager.Instance().Add(this);
		}

		public IExpressAdInteractionListener InteractionListener { get; private set; }

		public void SetExpressInteractionListener(IExpressAdInteractionListener listener, bool callbackOnMainThread)
		{
			this.InteractionListener = listener;
		}

		public void SetSlideIntervalTime(int milliseconds)
		{
		}

		public override void Dispose()
		{
			base.Dispose();
			NativeAdManager.Instance().Remove(this.handle);
		}
	}
}
