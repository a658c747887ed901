// Stand-in for the Unity engine: a background operation; done at once unless it wraps a running task.
using System;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class AsyncOperation
	{
		private readonly Task task;

		internal AsyncOperation(Task task = null)
		{
			this.task = task;
		}

		public bool isDone => this.task == null || this.task.IsCompleted;

		public float progress => this.isDone ? 1f : 0f;

		/// <summary>A handler runs at once when the operation is done; for a task, once the task completes.</summary>
		public event Action<AsyncOperation> completed
		{
			add
			{
				if (this.task == null)
				{
					value(this);
					return;
				}
				this.task.ContinueWith(_ => value(this));
			}
			remove
			{
			}
		}
	}
}
