/*
 * Completion sources that finish an ETTask once, with success, an exception or a cancellation.
 * Continuations added before completion are chained into one delegate and invoked inside the
 * completing call, while ones added later run immediately. The generic subclass stores a value
 * before completing. Its GetResult rethrows any captured exception with its original stack, and
 * otherwise returns the value.
 */
using System;
using System.Runtime.ExceptionServices;

namespace ETModel
{
	/// <summary>
	/// Completes an ETTask once. The awaiting continuation runs at once, on the caller's thread.
	/// </summary>
	public class ETTaskCompletionSource
	{
		private bool completed;

		private ExceptionDispatchInfo exception;

		private Action continuation;

		public ETTask Task
		{
			get
			{
				return new ETTask(this);
			}
		}

		public bool IsCompleted
		{
			get
			{
				return this.completed;
			}
		}

		public void SetResult()
		{
			if (!this.TrySetResult())
			{
				throw new InvalidOperationException("TaskT_TransitionToFinal_AlreadyCompleted");
			}
		}

		public bool TrySetResult()
		{
			return this.TryComplete(null);
		}

		public bool TrySetException(Exception e)
		{
			return this.TryComplete(ExceptionDispatchInfo.Capture(e));
		}

		public bool TrySetCanceled(OperationCanceledException e)
		{
			return this.TryComplete(ExceptionDispatchInfo.Capture(e));
		}

		/// <summary>
		/// The first completion wins and later calls return false. The continuation is cleared
		/// before it runs, so it is invoked once, and any continuation it registers runs straight
		/// away because completed is already true.
		/// </summary>
		private bool TryComplete(ExceptionDispatchInfo exceptionDispatchInfo)
		{
			if (this.completed)
			{
				return false;
			}
			this.completed = true;
			this.exception = exceptionDispatchInfo;
			Action action = this.continuation;
			this.continuation = null;
			action?.Invoke();
			return true;
		}

		public void GetResult()
		{
			if (!this.completed)
			{
				// Reading the result early throws instead of blocking.
				throw new InvalidOperationException("ETTask is not completed");
			}
			this.exception?.Throw();
		}

		public void OnCompleted(Action action)
		{
			if (this.completed)
			{
				action();
				return;
			}
			// Awaits registered before completion are combined, and all of them run in
			// registration order on completion.
			this.continuation += action;
		}
	}

	public class ETTaskCompletionSource<T> : ETTaskCompletionSource
	{
		private T value;

		public new ETTask<T> Task
		{
			get
			{
				return new ETTask<T>(this);
			}
		}

		public bool TrySetResult(T result)
		{
			if (this.IsCompleted)
			{
				return false;
			}
			// The value is stored before completing, so continuations invoked inside TrySetResult
			// already see it. The base TrySetResult() with no argument completes with default(T).
			this.value = result;
			return this.TrySetResult();
		}

		public new T GetResult()
		{
			base.GetResult();
			return this.value;
		}
	}
}
