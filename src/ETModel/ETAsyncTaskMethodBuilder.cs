/*
 * Async method builders that let methods return ETTask and ETTask<T>: each runs the method's state
 * machine and reports its completion through an ETTaskCompletionSource. Start runs the state
 * machine synchronously. If the method finishes before its first incomplete await, no completion
 * source is created, and Task returns an already completed task (or, in the generic builder, a
 * task wrapping the stored result). On the first await, the builder creates the completion source
 * and one MoveNextRunner delegate, which every later await reuses to resume the state machine.
 * SetResult and SetException then complete that source, and an OperationCanceledException becomes
 * a cancellation.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security;

namespace ETModel
{
    public struct AsyncETTaskMethodBuilder
    {
        /// <summary>
        /// Created lazily, either at the first incomplete await or when an exception is reported.
        /// </summary>
        private ETTaskCompletionSource tcs;
        /// <summary>
        /// Cached resume delegate. Null means the state machine has not suspended yet, which
        /// SetResult and Task use to detect synchronous completion.
        /// </summary>
        private Action moveNext;

        [DebuggerHidden]
        public static AsyncETTaskMethodBuilder Create()
        {
            return new AsyncETTaskMethodBuilder();
        }

        [DebuggerHidden]
        public ETTask Task
        {
            get
            {
                // An existing source is checked first, so a suspended or faulted method hands out
                // its pending or faulted task rather than CompletedTask.
                if (this.tcs != null)
                {
                    return this.tcs.Task;
                }
                if (this.moveNext == null)
                {
                    return ETTask.CompletedTask;
                }

                this.tcs = new ETTaskCompletionSource();
                return this.tcs.Task;
            }
        }

        [DebuggerHidden]
        public void SetException(Exception exception)
        {
            if (this.tcs == null)
            {
                this.tcs = new ETTaskCompletionSource();
            }

            // Cancellation becomes a canceled task instead of a faulted one; for example, a
            // TaskCanceledException is an OperationCanceledException, so it goes to
            // TrySetCanceled.
            if (exception is OperationCanceledException oce)
            {
                this.tcs.TrySetCanceled(oce);
            }
            else
            {
                this.tcs.TrySetException(exception);
            }
        }

        [DebuggerHidden]
        public void SetResult()
        {
            // When the method never suspended, nothing is recorded, and Task then reports
            // CompletedTask because both tcs and moveNext are null.
            if (moveNext == null)
            {
                //still in StateMachine
            }
            else
            {
                if (this.tcs == null)
                {
                    this.tcs = new ETTaskCompletionSource();
                }
                this.tcs.TrySetResult();

            }
        }

        [DebuggerHidden]
        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : INotifyCompletion
                where TStateMachine : IAsyncStateMachine
        {
            // On the first suspension, the source is created here, so Task, read after Start
            // returns, finds it and hands out the pending task.
            if (this.moveNext == null)
            {
                // first iteration, cache this lambda
                if (this.tcs == null)
                {
                    this.tcs = new ETTaskCompletionSource();
                }
                MoveNextRunner<TStateMachine> moveNextRunner = new MoveNextRunner<TStateMachine>();
                this.moveNext = moveNextRunner.Run;
                // The runner receives the state machine here; later awaits skip this block and
                // reuse the same runner and delegate.
                moveNextRunner.StateMachine = stateMachine;
            }

            // The awaiter calls the cached delegate when it completes, which resumes the state
            // machine at its next step.
            awaiter.OnCompleted(this.moveNext);
        }

        [DebuggerHidden]
        [SecuritySafeCritical]
        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : ICriticalNotifyCompletion
                where TStateMachine : IAsyncStateMachine
        {
            if (this.moveNext == null)
            {
                // first iteration, cache this lambda
                if (this.tcs == null)
                {
                    this.tcs = new ETTaskCompletionSource();
                }
                MoveNextRunner<TStateMachine> moveNextRunner = new MoveNextRunner<TStateMachine>();
                this.moveNext = moveNextRunner.Run;
                moveNextRunner.StateMachine = stateMachine;
            }
            awaiter.UnsafeOnCompleted(this.moveNext);
        }

        [DebuggerHidden]
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            // Runs synchronously up to the first incomplete await, or to the end of the method if
            // it never awaits one.
            stateMachine.MoveNext();
        }

        /// <summary>
        /// Left empty because the state machine is handed to the runner in the Await methods
        /// instead.
        /// </summary>
        [DebuggerHidden]
        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    public struct ETAsyncTaskMethodBuilder<T>
    {
        /// <summary>
        /// Holds the result when the method completes without suspending, so no completion source
        /// is allocated and Task can wrap the value directly.
        /// </summary>
        private T result;
        private ETTaskCompletionSource<T> tcs;
        private Action moveNext;

        [DebuggerHidden]
        public static ETAsyncTaskMethodBuilder<T> Create()
        {
            return new ETAsyncTaskMethodBuilder<T>();
        }

        [DebuggerHidden]
        public ETTask<T> Task
        {
            get
            {
                if (this.tcs != null)
                {
                    // Each read wraps the existing source in a new ETTask<T>.
                    return new ETTask<T>(this.tcs);
                }

                if (this.moveNext == null)
                {
                    return new ETTask<T>(this.result);
                }

                this.tcs = new ETTaskCompletionSource<T>();
                return this.tcs.Task;
            }
        }

        [DebuggerHidden]
        public void SetException(Exception exception)
        {
            if (this.tcs == null)
            {
                this.tcs = new ETTaskCompletionSource<T>();
            }

            if (exception is OperationCanceledException oce)
            {
                this.tcs.TrySetCanceled(oce);
            }
            else
            {
                this.tcs.TrySetException(exception);
            }
        }

        [DebuggerHidden]
        public void SetResult(T ret)
        {
            if (this.moveNext == null)
            {
                // Synchronous completion: for example, a method that returns 5 without awaiting
                // stores 5 here, and Task then returns new ETTask<T>(5).
                this.result = ret;
            }
            else
            {
                if (this.tcs == null)
                {
                    this.tcs = new ETTaskCompletionSource<T>();
                }

                this.tcs.TrySetResult(ret);
            }
        }

        [DebuggerHidden]
        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : INotifyCompletion
                where TStateMachine : IAsyncStateMachine
        {
            // Same first-suspension setup as in the non-generic builder, but with a typed
            // completion source.
            if (this.moveNext == null)
            {
                // first iteration, cache this lambda
                if (this.tcs == null)
                {
                    this.tcs = new ETTaskCompletionSource<T>();
                }

                MoveNextRunner<TStateMachine> moveNextRunner = new MoveNextRunner<TStateMachine>();
                this.moveNext = moveNextRunner.Run;
                moveNextRunner.StateMachine = stateMachine;
            }

            awaiter.OnCompleted(this.moveNext);
        }

        [DebuggerHidden]
        [SecuritySafeCritical]
        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : ICriticalNotifyCompletion
                where TStateMachine : IAsyncStateMachine
        {
            if (this.moveNext == null)
            {
                // first iteration, cache this lambda
                if (this.tcs == null)
                {
                    this.tcs = new ETTaskCompletionSource<T>();
                }

                MoveNextRunner<TStateMachine> moveNextRunner = new MoveNextRunner<TStateMachine>();
                this.moveNext = moveNextRunner.Run;
                moveNextRunner.StateMachine = stateMachine;
            }
            awaiter.UnsafeOnCompleted(this.moveNext);
        }

        [DebuggerHidden]
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        [DebuggerHidden]
        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }
}
