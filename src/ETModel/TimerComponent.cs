/*
 * Completes ETTasks after a delay measured in milliseconds of Unity's Time.time. WaitAsync
 * registers a Timer with a due time, and Update, driven each frame by its update system, first
 * collects the expired ids and then removes and completes them. That order avoids changing the
 * dictionary while it is being enumerated.
 */
using System.Collections.Generic;

namespace ETModel
{
	[ObjectSystem]
	public class TimerComponentUpdateSystem: UpdateSystem<TimerComponent>
	{
		public override void Update(TimerComponent self)
		{
			self.Update();
		}
	}

	[ObjectSystem]
	public class TimerComponentAwakeSystem : AwakeSystem<TimerComponent>
	{
		public override void Awake(TimerComponent self)
		{
			TimerComponent.Instance = self;
		}
	}

	/// <summary>
	/// Waits in milliseconds on the engine's clock, so they follow the frames the host runs.
	/// </summary>
	public class TimerComponent : Component
	{
		public static TimerComponent Instance { get; set; }

		private readonly Dictionary<long, Timer> timers = new Dictionary<long, Timer>();

		private readonly List<long> timeOutIds = new List<long>();

		private long idGenerator;

		private static long Now()
		{
			// Converts seconds to whole milliseconds, so 2.5 s becomes 2500; Time.time follows the
			// time scale.
			return (long)(UnityEngine.Time.time * 1000);
		}

		public void Update()
		{
			long now = Now();
			foreach (Timer timer in this.timers.Values)
			{
				if (timer.Time <= now)
				{
					this.timeOutIds.Add(timer.Id);
				}
			}

			foreach (long id in this.timeOutIds)
			{
				Timer timer = this.timers[id];
				this.timers.Remove(id);
				timer.tcs.SetResult();
			}
			this.timeOutIds.Clear();
		}

		public ETTask WaitAsync(long time)
		{
			// Ids count up from 1, and the due time is now plus the delay; for example, now 2500
			// with WaitAsync(3000) is due at 5500.
			Timer timer = new Timer { Id = ++this.idGenerator, Time = Now() + time, tcs = new ETTaskCompletionSource() };
			this.timers.Add(timer.Id, timer);
			return timer.tcs.Task;
		}
	}
}
