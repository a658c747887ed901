using System;
using System.IO;
using System.Threading;
using Example;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ETModel.Tests
{
	/// <summary>
	/// Each test starts the game afresh through the example's host, with its own saved data, and
	/// reads what the engine's console shows.
	/// </summary>
	public abstract class GameTest : IDisposable
	{
		protected Host Host;

		private readonly TextWriter console = System.Console.Out;

		private readonly StringWriter output = new StringWriter();

		protected GameTest()
		{
			System.Console.SetOut(this.output);
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ETModel.Tests", Guid.NewGuid().ToString("N"));
			this.Host = Host.Start();
		}

		protected string Console
		{
			get
			{
				return this.output.ToString();
			}
		}

		protected FightComponent Fight
		{
			get
			{
				return Game.Scene.GetComponent<FightComponent>();
			}
		}

		/// <summary>
		/// The fight's async void methods outlive a test, so they must not run under xunit's
		/// synchronization context, which waits for them.
		/// </summary>
		protected static FightComponent StartFight(int intensity)
		{
			SynchronizationContext.SetSynchronizationContext(null);
			return Game.Scene.AddComponent<FightComponent, int>(intensity);
		}

		protected void Restart()
		{
			this.Host.Quit();
			this.Host = Host.Start();
		}

		public void Dispose()
		{
			this.Host.Quit();
			System.Console.SetOut(this.console);
		}
	}
}
