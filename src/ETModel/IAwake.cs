/*
 * Untyped Awake entry points for zero, one or two arguments, which EventSystem matches by argument
 * types.
 */
namespace ETModel
{
	public interface IAwake : IObjectSystem
	{
		void Run(object o);
	}

	public interface IAwake<A> : IObjectSystem
	{
		void Run(object o, A a);
	}

	public interface IAwake<A, B> : IObjectSystem
	{
		void Run(object o, A a, B b);
	}
}
