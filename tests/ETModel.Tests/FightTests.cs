/*
 * Plays fights in a started game by stepping its frames and checks spawning, scoring, combat and
 * ending. StartFight(1) is level mode: it starts at the saved progress and spawns enemy 2000 plus
 * the level. StartFight(0) is endless mode, which spawns an enemy each second. Points in Integral
 * summon the boss with the matching 3000-range id, and clearing the field after it either moves
 * the level on or ends the game. Timings are checked with steps that land just before and just
 * after the expected moment.
 */
using UnityEngine;
using Xunit;

namespace ETModel.Tests
{
	public class FightTests : GameTest
	{
		/// <summary>
		/// The unit is made at its factory position and then moved, so tests can place it exactly.
		/// </summary>
		private static Unit Spawn(UnitType unitType, int id, Vector3 position)
		{
			Unit unit = UnitFactory.Create(unitType, id, 0);
			unit.Position = position;
			return unit;
		}

		private void KillAllEnemies()
		{
			this.Fight.RemoveEnemy();
			// Three frames let the deaths be processed and any level change that follows them
			// happen.
			this.Host.Step(3);
		}

		[Fact]
		public void LevelFightStartsAtSavedLevelAndMovesOnAfterItsBoss()
		{
			GameProgressComponent progress = Game.Scene.GetComponent<GameProgressComponent>();
			progress.SetGameProgress(2);
			FightComponent fight = StartFight(1);
			Assert.Contains("当前关卡:2", this.Console);

			// The first enemy comes between 0.9 and 1.1 seconds: at level 2 it is 2002, made at z
			// 34.
			this.Host.StepSeconds(0.9f);
			Assert.Empty(fight.EnemyUnit);
			this.Host.StepSeconds(0.2f);
			Unit enemy = Assert.Single(fight.EnemyUnit);
			Assert.Equal(2002, enemy.ID);
			Assert.Equal(34f, enemy.Position.z);

			// In level mode the boss needs more than 100 points, so 101 brings boss 3002 on the
			// next frame.
			fight.Integral = 101;
			this.Host.Step();
			Assert.Contains(fight.EnemyUnit, u => u.ID == 3002);

			this.KillAllEnemies();
			// With the field empty after the boss, the level rises to 3 and is saved, and the next
			// enemy id becomes 2003.
			Assert.Equal(3, progress.GetGameProgress());
			Assert.Contains("当前关卡:3", this.Console);
			Assert.Equal(2003, fight.EnemyUnitId);
			Assert.False(fight.isGameOver);
		}

		[Fact]
		public void LevelFightPastTheLastBossResetsProgressAndEnds()
		{
			GameProgressComponent progress = Game.Scene.GetComponent<GameProgressComponent>();
			progress.SetGameProgress(45);
			FightComponent fight = StartFight(1);
			// At level 45 the boss is 3045, the last one.
			fight.Integral = 101;
			this.Host.Step();
			Assert.Contains(fight.EnemyUnit, u => u.ID == 3045);

			this.KillAllEnemies();
			Assert.True(fight.isGameOver);
			// Past the last boss the fight ends and the saved progress goes back to 1.
			Assert.Equal(1, progress.GetGameProgress());
		}

		[Fact]
		public void EndlessFightSpawnsAnEnemyASecondAndABossEachHundredPoints()
		{
			FightComponent fight = StartFight(0);
			// One enemy a second gives three by 3.05 seconds, all 2001, since endless mode starts
			// at the first enemy.
			this.Host.StepSeconds(3.05f);
			Assert.Equal(3, fight.EnemyUnit.Count);
			Assert.All(fight.EnemyUnit, u => Assert.Equal(2001, u.ID));

			fight.Integral = 100;
			this.Host.Step();
			Assert.Contains(fight.EnemyUnit, u => u.ID == 3001);
			// In endless mode 100 points summon boss 3001, move later enemies on to 2002 and spend
			// the points back to 0.
			Assert.Equal(2002, fight.EnemyUnitId);
			Assert.Equal(0, fight.Integral);
		}

		[Fact]
		public void EndlessFightEndsOnceTheFieldIsEmptyAfterTheLastBoss()
		{
			FightComponent fight = StartFight(0);
			// Starting at the last ids makes the next boss the final one.
			fight.EnemyUnitId = 2045;
			fight.BossUnitId = 3045;
			fight.Integral = 100;
			this.Host.Step();
			Assert.Contains(fight.EnemyUnit, u => u.ID == 3045);
			// The game stays on while the boss is still on the field.
			this.Host.Step();
			Assert.False(fight.isGameOver);

			this.KillAllEnemies();
			Assert.True(fight.isGameOver);
		}

		[Fact]
		public void BossNeedsMoreThanHundredPointsInLevelModeAndHundredInEndless()
		{
			FightComponent fight = StartFight(1);
			// 100 points alone summon nothing in level mode, but they do in endless mode.
			fight.Integral = 100;
			this.Host.Step();
			Assert.DoesNotContain(fight.EnemyUnit, u => u.ID > 3000);

			Game.Scene.RemoveComponent<FightComponent>();
			fight = StartFight(0);
			fight.Integral = 100;
			this.Host.Step();
			Assert.Contains(fight.EnemyUnit, u => u.ID > 3000);
		}

		[Fact]
		public void NoEnemySpawnsWhileThirtyAreOnTheField()
		{
			FightComponent fight = StartFight(0);
			for (int i = 0; i < 30; ++i)
			{
				fight.CreateUnit(UnitType.Enemy, 2001, 0);
			}
			this.Host.StepSeconds(1.5f);
			Assert.Equal(30, fight.EnemyUnit.Count);
			// At the cap of 30 no enemy spawns, and the timer keeps counting past the one-second
			// interval instead of being reset.
			Assert.True(fight.timer > 1.4f);
		}

		[Fact]
		public void HeroIsPlacedWithABirthEffectAndWalksToTheNearestEnemyToAttack()
		{
			FightComponent fight = StartFight(1);
			fight.CreateUnit(UnitType.Hero, 1001, 2f);
			Unit hero = Assert.Single(fight.HeroUnit);
			// A hero made with 2 stands at x 2, z -2, and its birth effect sits 0.1 above it.
			Assert.Equal(new Vector3(2, 0, -2), hero.Position);
			Assert.Equal(new Vector3(2, 0.1f, -2), GameObject.Find("Birth_Hero(Clone)").transform.position);

			Unit enemy = Spawn(UnitType.Enemy, 2001, new Vector3(2, 0, 10));
			// For the first 1.9 seconds the hero stays where it was placed, even with an enemy in
			// sight.
			this.Host.StepSeconds(1.9f);
			Assert.Equal(new Vector3(2, 0, -2), hero.Position);

			this.Host.StepSeconds(2.5f);
			Assert.Same(enemy, hero.GetComponent<MoveComponent>().targetUnit);
			Assert.True((hero.Position - enemy.Position).magnitude <= 1.5f);
			Assert.True(hero.GameObject.GetComponent<Animator>().GetBool("Attack"));
			// By 4.4 seconds the hero has walked to within 1.5 of the enemy and hit it once: 2001
			// has 70 health and 1001 attacks for 35.
			Assert.Equal(70 - 35, enemy.Health);
		}

		[Fact]
		public void AttackEventHurtsTheTargetAndDeathEventPaysAndRecyclesTheEnemy()
		{
			FightComponent fight = StartFight(1);
			Unit hero = Spawn(UnitType.Hero, 1001, new Vector3(0, 0, 5));
			Unit enemy = Spawn(UnitType.Enemy, 2001, new Vector3(0, 0, 6));
			// One unit apart, they fight at once: after about a second each has struck once,
			// taking 35 off the enemy's 70 and 6 off the hero's 220.
			this.Host.StepSeconds(1.05f);
			Assert.Equal(70 - 35, enemy.Health);
			Assert.Equal(220 - 6, hero.Health);

			this.Host.StepSeconds(1.1f);
			Assert.True(enemy.GameObject.GetComponent<Animator>().GetBool("Death"));
			Assert.DoesNotContain(enemy, fight.EnemyUnit);
			// The second hit kills 2001, which pays 3 gold and 1 point and loses its
			// MoveComponent.
			Assert.Equal(3, fight.Golds);
			Assert.Equal(1, fight.Integral);
			Assert.Null(enemy.GetComponent<MoveComponent>());

			// The dead enemy is recycled about ten seconds after it died, and not before 9.5.
			this.Host.StepSeconds(9.5f);
			Assert.False(enemy.IsDisposed);
			this.Host.StepSeconds(0.6f);
			Assert.True(enemy.IsDisposed);
		}

		[Fact]
		public void EnemyPaidOnceAndBossPaysByTheEnemyLevel()
		{
			FightComponent fight = StartFight(1);
			fight.EnemyUnitId = 2005;
			Unit boss = Spawn(UnitType.Enemy, 3005, new Vector3(0, 0, 20));
			Unit enemy = Spawn(UnitType.Enemy, 2005, new Vector3(0, 0, 20));
			// A boss pays twice the enemy level plus 10 and an enemy pays its level plus 2: with
			// 2005 that is 20 and 7.
			Assert.Equal(5 * 2 + 10, boss.EvemyGolds);
			Assert.Equal(5 + 2, enemy.EvemyGolds);

			// Removing the same enemy twice pays only once.
			UnitFactory.AwaitRemove(enemy);
			UnitFactory.AwaitRemove(enemy);
			Assert.Equal(7, fight.Golds);
			Assert.Equal(1, fight.Integral);
		}

		[Fact]
		public void EnemyReachingTheBaseCostsHundredInLevelModeAndItsAttackInEndlessOnce()
		{
			FightComponent fight = StartFight(1);
			Unit enemy = Spawn(UnitType.Enemy, 2003, new Vector3(0, 0, -0.5f));
			// An enemy already past the base line at z -0.5 reaches it within two frames and is
			// disposed; in level mode that costs the whole 100 base health.
			this.Host.Step(2);
			Assert.Equal(0, fight.BaseHealth);
			Assert.True(enemy.IsDisposed);
			Assert.Empty(fight.EnemyUnit);

			Game.Scene.RemoveComponent<FightComponent>();
			fight = StartFight(0);
			Spawn(UnitType.Enemy, 2003, new Vector3(0, 0, -0.5f));
			this.Host.Step(2);
			// In endless mode the cost is the enemy's attack, 8 for 2003.
			Assert.Equal(100 - 8, fight.BaseHealth);
		}

		[Fact]
		public void HeroesSeeEnemiesWithinHundredAndEnemiesSeeHeroesWithinFive()
		{
			StartFight(1);
			Unit hero = Spawn(UnitType.Hero, 1001, new Vector3(0, 0, 0));
			// Heroes see enemies closer than 100: 100.5 is out of sight and 99.5 is in.
			Unit far = Spawn(UnitType.Enemy, 2001, new Vector3(0, 0, 100.5f));
			Assert.Null(hero.GetComponent<MoveComponent>().FindEnemy());
			far.Position = new Vector3(0, 0, 99.5f);
			Assert.Same(far, hero.GetComponent<MoveComponent>().FindEnemy());

			Unit near = Spawn(UnitType.Enemy, 2001, new Vector3(0, 0, 5.5f));
			// Enemies see heroes only closer than 5, and a hero then prefers the nearer enemy.
			Assert.Null(near.GetComponent<MoveComponent>().FindEnemy());
			near.Position = new Vector3(0, 0, 4.5f);
			Assert.Same(hero, near.GetComponent<MoveComponent>().FindEnemy());
			Assert.Same(near, hero.GetComponent<MoveComponent>().FindEnemy());
		}

		[Fact]
		public void AttackStartsWithinOneAndAHalfAndStopsBeyond()
		{
			StartFight(1);
			Unit hero = Spawn(UnitType.Hero, 1001, new Vector3(0, 0, 5));
			// Attack range is 1.5: a gap of 1.4 starts the attack and a gap of 1.6 stops it.
			Unit enemy = Spawn(UnitType.Enemy, 2001, new Vector3(0, 0, 6.4f));
			Animator animator = hero.GameObject.GetComponent<Animator>();
			this.Host.Step();
			Assert.True(animator.GetBool("Attack"));
			enemy.Position = new Vector3(0, 0, 6.6f);
			this.Host.Step();
			Assert.False(animator.GetBool("Attack"));
		}

		[Fact]
		public void PauseClearingAndResetStopTheFight()
		{
			FightComponent fight = StartFight(1);
			Unit hero = Spawn(UnitType.Hero, 1001, new Vector3(0, 0, 0));
			Unit enemy = Spawn(UnitType.Enemy, 2001, new Vector3(3, 0, 20));
			fight.Pause = true;
			// Two paused seconds spawn nothing and freeze the enemy's animator.
			this.Host.StepSeconds(2);
			Assert.Single(fight.EnemyUnit);
			Assert.False(enemy.GameObject.GetComponent<Animator>().enabled);
			fight.Pause = false;

			// RemoveEnemy kills the enemy on the spot, with an area effect at its position.
			fight.RemoveEnemy();
			Assert.True(enemy.Health <= 0);
			Assert.Equal(enemy.Position, GameObject.Find("Attack_AOE(Clone)").transform.position);

			fight.RemoveHero();
			// RemoveHero kills the hero after about three seconds, between 2.9 and 3.1.
			this.Host.StepSeconds(2.9f);
			Assert.True(hero.Health > 0);
			this.Host.StepSeconds(0.2f);
			Assert.True(hero.Health <= 0);

			Unit last = Spawn(UnitType.Enemy, 2002, new Vector3(0, 0, 20));
			GameObject lastObject = last.GameObject;
			// Removing the fight disposes enemies still alive, destroys their objects, empties the
			// list and resets the boss id to 3001.
			Game.Scene.RemoveComponent<FightComponent>();
			Assert.True(last.IsDisposed);
			Assert.Empty(fight.EnemyUnit);
			Assert.Equal(3001, fight.BossUnitId);
			Assert.Null(GameObject.Find(lastObject.name));
		}
	}
}
