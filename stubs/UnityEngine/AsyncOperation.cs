// Stand-in for the Unity engine: a background operation; done at once unless it wraps a running task.
using System;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class AsyncOperation
	{
		private readonly Task task;
		private Action<AsyncOperation> handlers;
		private bool fired;

		internal AsyncOperation(Task task = null)
		{
			this.task = task;
			this.fired = task == null;
			task?.ContinueWith(_ => this.Fire());
		}

		public bool isDone => this.task == null || this.task.IsCompleted;

		public float progress => this.isDone ? 1f : 0f;

		/// <summary>A handler added after completion runs at once; for a task, pending ones run on its completing thread.</summary>
		public event Action<AsyncOperation> completed
		{
			add
			{
				lock (this)
				{
					if (!this.fired)
					{
						this.handlers += value;
						return;
					}
				}
				value(this);
			}
			remove
			{
				lock (this)
				{
					this.handlers -= value;
				}
			}
		}

		private void Fire()
		{
			Action<AsyncOperation> pending;
			lock (this)
			{
				this.fired = true;
				pending = this.handlers;
				this.handlers = null;
			}
			pending?.Invoke(this);
		}
	}
}
