/*
 * Checks that calls made through the interpreter's AppDomain reach live model objects. Covered are
 * FightComponent methods and property accessors, a constructor, static methods, and every listed
 * field. Each test starts a fight with StartFight, invokes members through the domain, and then
 * compares the results with direct access on the same objects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ETModel.Tests
{
	public class HotfixTests : GameTest
	{
		private readonly AppDomain app;

		/// <summary>
		/// The tests play the interpreter through the domain in which Init registered the bindings.
		/// </summary>
		public HotfixTests()
		{
			this.app = Game.Hotfix.AppDomain;
		}

		[Fact]
		public void HotfixCallsReachTheModelThroughTheBindings()
		{
			FightComponent fight = StartFight(1);
			Type type = typeof(FightComponent);
			// Creating a hero at position 2 must leave exactly one hero unit, with x equal to 2.
			this.app.Invoke(type.GetMethod("CreateUnit"), fight, UnitType.Hero, 1001, 2f);
			Assert.Equal(2f, Assert.Single(fight.HeroUnit).Position.x);
			// Properties are reached through their accessor methods, set_ and get_.
			this.app.Invoke(type.GetMethod("set_HeroUnitId"), fight, 1007);
			Assert.Equal(1007, this.app.Invoke(type.GetMethod("get_HeroUnitId"), fight));
			// The enemy is made directly by the factory; RemoveEnemy, called through the domain,
			// must leave its Health at or below zero.
			Unit enemy = UnitFactory.Create(UnitType.Enemy, 2001, 0);
			this.app.Invoke(type.GetMethod("RemoveEnemy"), fight);
			Assert.True(enemy.Health <= 0);

			List<object> handed = null;
			Action<List<object>> action = args => handed = args;
			// The constructor is looked up by the delegate's type. Running "Revive" with 1 and "a"
			// must hand the lambda the list [1, "a"].
			object proxy = this.app.Invoke(typeof(EventProxy).GetConstructor(new[] { action.GetType() }), null, action);
			this.app.Invoke(typeof(EventSystem).GetMethod("RegisterEvent"), Game.EventSystem, "Revive", proxy);
			Game.EventSystem.Run("Revive", 1, "a");
			Assert.Equal(new object[] { 1, "a" }, handed);

			MethodInfo isRpcNeedThrowException = typeof(ErrorCode).GetMethod("IsRpcNeedThrowException");
			Assert.Equal(false, this.app.Invoke(isRpcNeedThrowException, null, ErrorCode.ERR_Success));
			Assert.Equal(true, this.app.Invoke(isRpcNeedThrowException, null, 2));
			Assert.Equal("Revive", this.app.Invoke(typeof(EventAttribute).GetMethod("get_Type"), new EventAttribute("Revive")));
		}

		[Fact]
		public void EveryBoundFieldIsReadAndWrittenOnTheLiveFight()
		{
			FightComponent fight = StartFight(1);
			// Each field gets two different values. The first is written with SetFieldValue and
			// read back by reflection and GetFieldValue. The second is written with
			// AssignFieldFromStack and read back by reflection and CopyFieldToStack.
			Dictionary<string, object[]> values = new Dictionary<string, object[]>
			{
				{ "isGameOver", new object[] { true, false } },
				{ "Pause", new object[] { true, false } },
				{ "BaseHealth", new object[] { 55, -5 } },
				{ "HeroUnit", new object[] { new List<Unit> { null }, new List<Unit>() } },
				{ "Golds", new object[] { 9, 10 } },
				{ "timer", new object[] { 2.5f, 0.25f } },
				{ "EnemyUnit", new object[] { new List<Unit> { null }, new List<Unit>() } },
				{ "Integral", new object[] { 7, 8 } },
				{ "Intensity", new object[] { 0, 1 } },
			};
			foreach (KeyValuePair<string, object[]> pair in values)
			{
				FieldInfo field = typeof(FightComponent).GetField(pair.Key);
				this.app.SetFieldValue(field, fight, pair.Value[0]);
				Assert.Equal(pair.Value[0], field.GetValue(fight));
				Assert.Equal(pair.Value[0], this.app.GetFieldValue(field, fight));
				this.app.AssignFieldFromStack(field, fight, pair.Value[1]);
				Assert.Equal(pair.Value[1], field.GetValue(fight));
				Assert.Equal(pair.Value[1], this.app.CopyFieldToStack(field, fight));
			}
		}
	}
}
