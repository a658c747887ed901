/*
 * Runs the advertising component inside a started game and checks it through console output and
 * its ad fields. One test checks that the ad SDK reports a successful start and that banner and
 * full-screen video ads load without the load-first warning. The other pauses a fight with an
 * enemy waiting and base health at 20. It then shows that a rewarded ad revives the fight both
 * when the ad ends and when the network has no ad to give.
 */
using System.Threading;
using ByteDance.Union;
using Xunit;

namespace ETModel.Tests
{
	public class AdTests : GameTest
	{
		/// <summary>
		/// A revive means the waiting enemy is dead, base health is back to 100 and the fight runs
		/// again; three frames later the dead enemy has left the enemy list.
		/// </summary>
		private void AssertRevived(FightComponent fight, Unit enemy)
		{
			Assert.True(enemy.Health <= 0);
			Assert.Equal(100, fight.BaseHealth);
			Assert.False(fight.Pause);
			this.Host.Step(3);
			Assert.Empty(fight.EnemyUnit);
		}

		[Fact]
		public void SdkStartsAndBannerAndFullScreenAdsLoadAndShow()
		{
			SynchronizationContext.SetSynchronizationContext(null);
			Assert.Contains("SDK初始化成功True", this.Console);
			AdMobComponent adMob = Game.Scene.GetComponent<AdMobComponent>();
			adMob.LoadExpressBannerAd();
			Assert.NotNull(adMob.mExpressBannerAd);
			adMob.LoadExpressFullScreenVideoAd();
			Assert.NotNull(adMob.fullScreenVideoAd);
			Assert.DoesNotContain("请先加载", this.Console);
		}

		[Fact]
		public void RewardedAdsEndOrFailureRevivesTheFight()
		{
			AdMobComponent adMob = Game.Scene.GetComponent<AdMobComponent>();
			FightComponent fight = StartFight(1);
			Unit enemy = UnitFactory.Create(UnitType.Enemy, 2001, 0);
			fight.Pause = true;
			fight.BaseHealth = 20;
			adMob.LoadExpressRewardAd();
			Assert.Null(adMob.rewardAd);
			this.AssertRevived(fight, enemy);

			enemy = UnitFactory.Create(UnitType.Enemy, 2001, 0);
			fight.Pause = true;
			fight.BaseHealth = 20;
			// NoFill is static, so the finally clears it even when loading throws, and later tests
			// get ads again.
			AdNative.NoFill = true;
			try
			{
				adMob.LoadExpressRewardAd();
			}
			finally
			{
				AdNative.NoFill = false;
			}
			this.AssertRevived(fight, enemy);
		}
	}
}
