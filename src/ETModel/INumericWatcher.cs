/*
 * Receives a long id and an int value through Run.
 */
namespace ETModel
{
	public interface INumericWatcher
	{
		void Run(long id, int value);
	}
}
