// Stand-in for the Unity engine: bundles of assets that the host lays out with Register.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		private static readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>(StringComparer.OrdinalIgnoreCase);
		private Object[] assets;

		/// <summary>
		/// Host side: makes a bundle that LoadFromFile finds by its file name. GameObjects given
		/// here leave the live scene, as prefabs are not in it.
		/// </summary>
		public static void Register(string path, params Object[] assets)
		{
			foreach (Object asset in assets)
			{
				(asset as GameObject)?.Detach();
			}
			bundles[Path.GetFileName(path)] = new AssetBundle { name = Path.GetFileName(path), assets = assets };
		}

		public static AssetBundle LoadFromFile(string path)
		{
			bundles.TryGetValue(Path.GetFileName(path), out AssetBundle bundle);
			return bundle;
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			return new AssetBundleCreateRequest(LoadFromFile(path));
		}

		public Object[] LoadAllAssets()
		{
			return (Object[])this.assets.Clone();
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
		}
	}
}
