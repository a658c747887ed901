using System;
using ETModel;

namespace Example
{
	/// <summary>
	/// Starts the game in the stand-in engine, runs a level fight with one hero for a bounded
	/// time, and quits.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Host host = Host.Start();
			FightComponent fight = Game.Scene.AddComponent<FightComponent, int>(1);
			fight.CreateUnit(UnitType.Hero, fight.HeroUnitId, 0);
			host.StepSeconds(20);
			Console.WriteLine($"level {fight.Level}: golds {fight.Golds}, score {fight.Integral}, base health {fight.BaseHealth}, heroes {fight.HeroUnit.Count}, enemies {fight.EnemyUnit.Count}");
			host.Quit();
		}
	}
}
