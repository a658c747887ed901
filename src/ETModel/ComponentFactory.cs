/*
 * Creates components in a fixed order: construct, take the next id, set the parent, register with
 * EventSystem, then run the Awake systems that match the argument count.
 */
namespace ETModel
{
	/// <summary>
	/// 创建组件：分配Id，交给EventSystem，再执行Awake
	/// </summary>
	public static class ComponentFactory
	{
		private static long idGenerator;

		public static T CreateWithParent<T>(Component parent) where T : Component, new()
		{
			T component = New<T>(parent);
			Game.EventSystem.Awake(component);
			return component;
		}

		public static T CreateWithParent<T, A>(Component parent, A a) where T : Component, new()
		{
			T component = New<T>(parent);
			Game.EventSystem.Awake(component, a);
			return component;
		}

		public static T Create<T, A>(A a) where T : Component, new()
		{
			return CreateWithParent<T, A>(null, a);
		}

		public static T Create<T, A, B>(A a, B b) where T : Component, new()
		{
			T component = New<T>(null);
			Game.EventSystem.Awake(component, a, b);
			return component;
		}

		/// <summary>
		/// Parent is set before Awake runs, so an Awake can read its parent.
		/// </summary>
		private static T New<T>(Component parent) where T : Component, new()
		{
			T component = new T();
			// One static counter serves every type, and the pre-increment makes the first id 1.
			// Each factory-made component therefore gets a distinct id within a run.
			component.Id = ++idGenerator;
			component.Parent = parent;
			// Registered before Awake, so a type with an Update or Load system is already on those
			// lists when its Awake runs.
			Game.EventSystem.Add(component);
			return component;
		}
	}
}
