/*
 * Loads a Unity scene asynchronously and completes an ETTask when loading finishes.
 * ChangeSceneAsync starts the load and returns the task, the update system checks isDone each
 * frame to set the result, and Process reports progress from 0 to 100.
 */
using UnityEngine.SceneManagement;

namespace ETModel
{
	[ObjectSystem]
	public class SceneChangeComponentUpdateSystem: UpdateSystem<SceneChangeComponent>
	{
		public override void Update(SceneChangeComponent self)
		{
			if(self.loadMapOperation.isDone)
			{
				self.tcs.SetResult();	
			}
		}
	}

	public class SceneChangeComponent: Component
	{
		public UnityEngine.AsyncOperation loadMapOperation;
		public int lastProgress = 0;
		public ETTaskCompletionSource tcs;
		public float deltaTime;

		public ETTask ChangeSceneAsync(string sceneName)
		{
			this.tcs = new ETTaskCompletionSource();
			this.loadMapOperation = SceneManager.LoadSceneAsync(sceneName);
			return this.tcs.Task;
		}

		public int Process
		{
			get
			{
				if (this.loadMapOperation == null)
				{
					return 0;
				}
				// Unity's 0–1 progress is scaled and truncated; for example, 0.9 becomes 90, and
				// it is 0 before any load has started.
				return (int) (this.loadMapOperation.progress * 100);
			}
		}

		public void Finish()
		{
			this.tcs.SetResult();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			if (this.Entity.IsDisposed)
            {
                return;
            }

			base.Dispose();
			
			this.Entity.RemoveComponent<SceneChangeComponent>();
		}
	}
}
