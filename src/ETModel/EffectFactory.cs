using UnityEngine;

namespace ETModel
{
	public static class EffectFactory
	{
		/// <summary>
		/// Instantiates the effect prefab of that name from the effect bundle.
		/// </summary>
		public static Effect Create(string name)
		{
			GameObject bundleGameObject = (GameObject)Game.Scene.GetComponent<ResourcesComponent>().GetAsset("Effect.unity3d", "Effect");
			GameObject gameObject = UnityEngine.Object.Instantiate(bundleGameObject.Get<GameObject>(name));
			return ComponentFactory.Create<Effect, GameObject>(gameObject);
		}
	}
}
