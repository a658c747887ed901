// Stand-in for the Unity engine: an asset bundle load, done at once.
namespace UnityEngine
{
	public class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundleCreateRequest(AssetBundle assetBundle)
		{
			this.assetBundle = assetBundle;
		}

		public AssetBundle assetBundle { get; }
	}
}
