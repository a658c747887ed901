/*
 * Connects the engine's messages to Game. Start adds the scene components in a fixed order, and
 * each one awakes as it is added. Update and OnApplicationQuit forward to EventSystem and
 * Game.Close.
 */
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 游戏入口，由Unity调用：Start添加场景组件，Update每帧驱动EventSystem，退出时关闭Game
	/// </summary>
	public class Init : MonoBehaviour
	{
		private void Start()
		{
			Game.Scene.AddComponent<TimerComponent>();
			Game.Scene.AddComponent<GlobalConfigComponent>();
			// The bundles load synchronously, so their assets are indexed before the components
			// added after this line exist.
			ResourcesComponent resourcesComponent = Game.Scene.AddComponent<ResourcesComponent>();
			resourcesComponent.LoadBundle("Unit.unity3d");
			resourcesComponent.LoadBundle("Effect.unity3d");
			// ConfigComponent awakes here, so every ClientM table is loaded before the components
			// added after it.
			Game.Scene.AddComponent<ConfigComponent>();
			Game.Scene.AddComponent<UnitComponent>();
			Game.Scene.AddComponent<GameProgressComponent>();
			Game.Scene.AddComponent<UIComponent>();
			Game.Scene.AddComponent<CameraComponent>();
			Game.Scene.AddComponent<AudiosComponent>();
			Game.Scene.AddComponent<NumericWatcherComponent>();
			Game.Scene.AddComponent<AdMobComponent>().Start();
			// Bindings are registered last, after every scene component exists.
			Game.Hotfix.RegisterBindings();
		}

		private void Update()
		{
			Game.EventSystem.Update();
		}

		private void OnApplicationQuit()
		{
			Game.Close();
		}
	}
}
