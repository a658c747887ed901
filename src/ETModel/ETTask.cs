/*
 * Awaitable struct types that async methods can return, each acting as its own awaiter. A task
 * without a completion source counts as finished: awaiting it runs the continuation at once, and
 * GetResult returns the stored result or nothing. With a source, the completion state, result and
 * exceptions come from that source, and continuations are handed to it.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETModel
{
	/// <summary>
	/// Awaitable result of an async ETTask method. Without a completion source it is already
	/// complete.
	/// </summary>
	[AsyncMethodBuilder(typeof(AsyncETTaskMethodBuilder))]
	public readonly struct ETTask : ICriticalNotifyCompletion
	{
		public static ETTask CompletedTask
		{
			get
			{
				// default(ETTask) has a null source, so IsCompleted is true and awaiting it never
				// suspends.
				return new ETTask();
			}
		}

		private readonly ETTaskCompletionSource awaiter;

		public ETTask(ETTaskCompletionSource awaiter)
		{
			this.awaiter = awaiter;
		}

		public bool IsCompleted
		{
			get
			{
				return this.awaiter == null || this.awaiter.IsCompleted;
			}
		}

		public ETTask GetAwaiter()
		{
			return this;
		}

		/// <summary>
		/// Throws what a faulted or cancelled task holds.
		/// </summary>
		public void GetResult()
		{
			this.awaiter?.GetResult();
		}

		public void OnCompleted(Action continuation)
		{
			// A task with no source runs the continuation inline, on the current call stack.
			if (this.awaiter == null)
			{
				continuation();
				return;
			}
			this.awaiter.OnCompleted(continuation);
		}

		/// <summary>
		/// Forwards to OnCompleted, and neither method captures an execution context.
		/// </summary>
		public void UnsafeOnCompleted(Action continuation)
		{
			this.OnCompleted(continuation);
		}
	}

	[AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder<>))]
	public readonly struct ETTask<T> : ICriticalNotifyCompletion
	{
		private readonly T result;

		private readonly ETTaskCompletionSource<T> awaiter;

		/// <summary>
		/// Wraps a value that is already known, so await returns it without suspending.
		/// </summary>
		public ETTask(T result)
		{
			this.result = result;
			this.awaiter = null;
		}

		public ETTask(ETTaskCompletionSource<T> awaiter)
		{
			this.result = default;
			this.awaiter = awaiter;
		}

		public bool IsCompleted
		{
			get
			{
				return this.awaiter == null || this.awaiter.IsCompleted;
			}
		}

		public ETTask<T> GetAwaiter()
		{
			return this;
		}

		public T GetResult()
		{
			if (this.awaiter == null)
			{
				return this.result;
			}
			// With a source, the value and any stored exception come from it, and reading before
			// completion throws.
			return this.awaiter.GetResult();
		}

		public void OnCompleted(Action continuation)
		{
			if (this.awaiter == null)
			{
				continuation();
				return;
			}
			this.awaiter.OnCompleted(continuation);
		}

		public void UnsafeOnCompleted(Action continuation)
		{
			this.OnCompleted(continuation);
		}
	}
}
