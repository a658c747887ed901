// Stand-in for the Pangle ad SDK: an ad request, made by its Builder; the stand-in ad service asks nothing of it.
namespace ByteDance.Union
{
	public sealed class AdSlot
	{
		public sealed class Builder
		{
			public Builder SetCodeId(string codeId)
			{
				return this;
			}

			public Builder SetExpressViewAcceptedSize(float width, float height)
			{
				return this;
			}

			public Builder SetImageAcceptedSize(int width, int height)
			{
				return this;
			}

			public Builder SetSupportDeepLink(bool support)
			{
				return this;
			}

			public Builder SetAdCount(int count)
			{
				return this;
			}

			public Builder SetOrientation(AdOrientation orientation)
			{
				return this;
			}

			public Builder SetUserID(string userId)
			{
				return this;
			}

			public Builder SetMediaExtra(string mediaExtra)
			{
				return this;
			}

			public AdSlot Build()
			{
				return new AdSlot();
			}
		}
	}
}
