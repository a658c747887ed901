// Stand-in for the Pangle ad SDK: what every loaded (blank) ad shares: media extra info, disposal; it downloads nothing.
using System;
using System.Collections.Generic;

namespace ByteDance.Union
{
	public abstract class BlankAd
	{
		public bool Disposed { get; private set; }

		public void SetDownloadListener(IAppDownloadListener listener, bool callbackOnMainThread)
		{
		}

		public Dictionary<string, string> GetMediaExtraInfo()
		{
			return new Dictionary<string, string>
			{
				["expireTimestamp"] = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds().ToString(),
				["materialMetaIsFromPreload"] = "false",
			};
		}

		public virtual void Dispose()
		{
			this.Disposed = true;
		}
	}
}
