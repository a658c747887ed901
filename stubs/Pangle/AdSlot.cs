// Stand-in for the Pangle ad SDK: what an ad request asks for, made by its Builder.
namespace ByteDance.Union
{
	public sealed class AdSlot
	{
		public string CodeId { get; private set; }
		public float ExpressViewWidth { get; private set; }
		public float ExpressViewHeight { get; private set; }
		public int ImageWidth { get; private set; }
		public int ImageHeight { get; private set; }
		public bool SupportDeepLink { get; private set; }
		public int AdCount { get; private set; }
		public AdOrientation Orientation { get; private set; }
		public string UserId { get; private set; }
		public string MediaExtra { get; private set; }

		public sealed class Builder
		{
			private readonly AdSlot slot = new AdSlot();

			public Builder SetCodeId(string codeId)
			{
				this.slot.CodeId = codeId;
				return this;
			}

			public Builder SetExpressViewAcceptedSize(float width, float height)
			{
				this.slot.ExpressViewWidth = width;
				this.slot.ExpressViewHeight = height;
				return this;
			}

			public Builder SetImageAcceptedSize(int width, int height)
			{
				this.slot.ImageWidth = width;
				this.slot.ImageHeight = height;
				return this;
			}

			public Builder SetSupportDeepLink(bool support)
			{
				this.slot.SupportDeepLink = support;
				return this;
			}

			public Builder SetAdCount(int count)
			{
				this.slot.AdCount = count;
				return this;
			}

			public Builder SetOrientation(AdOrientation orientation)
			{
				this.slot.Orientation = orientation;
				return this;
			}

			public Builder SetUserID(string userId)
			{
				this.slot.UserId = userId;
				return this;
			}

			public Builder SetMediaExtra(string mediaExtra)
			{
				this.slot.MediaExtra = mediaExtra;
				return this;
			}

			public AdSlot Build()
			{
				return this.slot;
			}
		}
	}
}
