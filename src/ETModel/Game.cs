/*
 * Holds process-wide singletons (EventSystem, the root Scene, the ObjectPool and Hotfix), each
 * created on first access. Close disposes the scene and pool and nulls all four, so the next
 * access builds fresh instances.
 */
using System.Net.Sockets;

namespace ETModel
{
	public static class Game
	{
		private static EventSystem eventSystem;

		public static EventSystem EventSystem
		{
			get
			{
				return eventSystem ??= new EventSystem();
			}
		}
		
		private static Scene scene;

		public static Scene Scene
		{
			get
			{
				if (scene != null)
				{
					return scene;
				}

				// The scene and the object pool both get the name "ClientM".
				scene = new Scene()
				{
					Name = "ClientM"
				};

				return scene;
			}
		}

		private static ObjectPool objectPool;

		public static ObjectPool ObjectPool
		{
			get
			{
				if (objectPool != null)
				{
					return objectPool;
				}
				
				objectPool = new ObjectPool()
				{
					Name = "ClientM"
				};
				
				return objectPool;
			}
		}

		private static Hotfix hotfix;

		public static Hotfix Hotfix
		{
			get
			{
				return hotfix ??= new Hotfix();
			}
		}

		public static void Close()
		{
			scene?.Dispose();
			scene = null;

			objectPool?.Dispose();
			objectPool = null;

			hotfix = null;
			eventSystem = null;
        }
	}
}
