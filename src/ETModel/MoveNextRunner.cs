using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ETModel
{
	/// <summary>
	/// Holds the boxed state machine of an async method and moves it on when an await completes.
	/// </summary>
	public class MoveNextRunner<TStateMachine> where TStateMachine : IAsyncStateMachine
	{
		public TStateMachine StateMachine;

		[DebuggerHidden]
		public void Run()
		{
			this.StateMachine.MoveNext();
		}
	}
}
