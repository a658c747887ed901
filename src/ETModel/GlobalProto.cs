using UnityEngine;

namespace ETModel
{
	public class GlobalProto
	{
		public string AssetBundleServerUrl;
		public string Address;
		public string GetUrl()
		{
#if UNITY_ANDROID
            string url = AssetBundleServerUrl + "Android/";
            Log.Debug(url);
            return url;
#elif UNITY_IOS
            return AssetBundleServerUrl + "IOS/";
#elif UNITY_WEBGL
            return AssetBundleServerUrl + "H5/";
#else
		    return AssetBundleServerUrl + "PC/";
#endif
		}
	}
}
