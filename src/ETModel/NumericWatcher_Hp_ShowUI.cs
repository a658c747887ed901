/*
 * Hp watcher that the attribute scan picks up; its Run ignores every change.
 */
namespace ETModel
{
	/// <summary>
	/// 监视hp数值变化
	/// </summary>
	[NumericWatcher(NumericType.Hp)]
	public class NumericWatcher_Hp_ShowUI : INumericWatcher
	{
		public void Run(long id, int value)
		{
		}
	}
}
