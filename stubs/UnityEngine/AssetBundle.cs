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
		/// Host side: makes a bundle that LoadFromFile finds by this path or by its file name. GameObjects given
		/// here leave the live scene, as prefabs are not in it.
		/// </summary>
		public static void Register(string path, params Object[] assets)
		{
			foreach (Object asset in assets)
			{
				(asset as GameObject)?.Detach();
			}
			bundles[path] = new AssetBundle { name = Path.GetFileName(path), assets = assets };
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (bundles.TryGetValue(path, out AssetBundle bundle) || bundles.TryGetValue(Path.GetFileName(path), out bundle))
			{
				return bundle;
			}
			foreach (KeyValuePair<string, AssetBundle> pair in bundles)
			{
				if (string.Equals(Path.GetFileName(pair.Key), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase))
				{
					return pair.Value;
				}
			}
			return null;
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			return new AssetBundleCreateRequest(LoadFromFile(path));
		}

		public Object LoadAsset(string name)
		{
			return this.LoadAsset<Object>(name);
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			foreach (Object asset in this.assets)
			{
				if (asset is T t && string.Equals(asset.name, name, StringComparison.OrdinalIgnoreCase))
				{
					return t;
				}
			}
			return null;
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
