/*
 * Loads asset bundles by name and keeps every asset of each one, indexed by bundle name and then
 * asset name. LoadBundle and LoadBundleAsync skip a bundle already held, and both end in Add,
 * which records the bundle and loads all its assets. GetAsset only reads these maps, so its bundle
 * must be loaded first. Dispose unloads every bundle and empties both maps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 加载的AssetBundle和其中的资源，资源按名字保存
	/// </summary>
	public class ResourcesComponent : Component
	{
		private readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

		private readonly Dictionary<string, Dictionary<string, UnityEngine.Object>> assets = new Dictionary<string, Dictionary<string, UnityEngine.Object>>();

		public object GetAsset(string bundleName, string prefab)
		{
			Dictionary<string, UnityEngine.Object> bundleAssets;
			UnityEngine.Object asset;
			// A missing bundle or asset throws an exception naming both, instead of returning
			// null.
			if (!this.assets.TryGetValue(bundleName, out bundleAssets) || !bundleAssets.TryGetValue(prefab, out asset))
			{
				throw new Exception($"not found asset: {bundleName} {prefab}");
			}
			return asset;
		}

		public void LoadBundle(string assetBundleName)
		{
			if (this.bundles.ContainsKey(assetBundleName))
			{
				return;
			}
			this.Add(assetBundleName, AssetBundle.LoadFromFile(assetBundleName));
		}

		public async ETTask LoadBundleAsync(string assetBundleName)
		{
			if (this.bundles.ContainsKey(assetBundleName))
			{
				return;
			}
			ETTaskCompletionSource tcs = new ETTaskCompletionSource();
			AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(assetBundleName);
			// The await resumes inside TrySetResult, which is called from the request's completed
			// callback.
			request.completed += operation => tcs.TrySetResult();
			await tcs.Task;
			this.Add(assetBundleName, request.assetBundle);
		}

		private void Add(string assetBundleName, AssetBundle assetBundle)
		{
			// 同一个包的两次异步加载同时进行时，只记录先完成的那次
			if (this.bundles.ContainsKey(assetBundleName))
			{
				return;
			}
			this.bundles.Add(assetBundleName, assetBundle);
			Dictionary<string, UnityEngine.Object> bundleAssets = new Dictionary<string, UnityEngine.Object>();
			foreach (UnityEngine.Object asset in assetBundle.LoadAllAssets())
			{
				// Keyed by asset name, so when two assets share a name, the later one is kept.
				bundleAssets[asset.name] = asset;
			}
			this.assets[assetBundleName] = bundleAssets;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			foreach (AssetBundle assetBundle in this.bundles.Values)
			{
				// Unload(true) also destroys the objects loaded from the bundle, so assets fetched
				// through GetAsset are gone too.
				assetBundle.Unload(true);
			}
			this.bundles.Clear();
			this.assets.Clear();
		}
	}
}
