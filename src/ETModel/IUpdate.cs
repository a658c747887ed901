/*
 * A system that EventSystem.Update runs on each listed component of its type, once per call.
 */
namespace ETModel
{
	public interface IUpdate : IObjectSystem
	{
		void Run(object o);
	}
}
