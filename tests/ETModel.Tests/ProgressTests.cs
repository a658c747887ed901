/*
 * Checks that the saved level starts at 1 and that a lower value never replaces a higher one. It
 * also checks that the level survives Restart, which keeps the test's data path, and that a reset
 * returns it to 1.
 */
using Xunit;

namespace ETModel.Tests
{
	public class ProgressTests : GameTest
	{
		[Fact]
		public void SavedLevelStartsAtOneOnlyRisesResetsAndOutlivesARestart()
		{
			GameProgressComponent progress = Game.Scene.GetComponent<GameProgressComponent>();
			Assert.Equal(1, progress.GetGameProgress());
			progress.SetGameProgress(3);
			progress.SetGameProgress(2);
			Assert.Equal(3, progress.GetGameProgress());

			this.Restart();
			progress = Game.Scene.GetComponent<GameProgressComponent>();
			Assert.Equal(3, progress.GetGameProgress());
			progress.ResetGameProgress();
			Assert.Equal(1, progress.GetGameProgress());
		}
	}
}
