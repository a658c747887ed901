/*
 * A system that EventSystem.Load runs on each listed component of its type.
 */
namespace ETModel
{
	public interface ILoad : IObjectSystem
	{
		void Run(object o);
	}
}
