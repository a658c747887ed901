/*
 * Indexes types from the given assemblies, and runs lifecycle systems and named events.
 * Add(Assembly) files each type under every BaseAttribute-derived attribute it carries. It also
 * instantiates every [ObjectSystem] class and files it under the component type its Type() names.
 * ComponentFactory then calls Add(Component), which lists the component for Update and Load when
 * its type has such systems, and then calls Awake, which runs the Awake systems whose argument
 * types match. Run calls every handler registered for an event id.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ETModel
{
	/// <summary>
	/// 读取模型程序集的类型，驱动[ObjectSystem]的Awake、Update、Load，并分发注册的事件
	/// </summary>
	public sealed class EventSystem
	{
		/// <summary>
		/// Maps an attribute type to the types carrying it. ObjectSystemAttribute derives from
		/// BaseAttribute, so system classes are listed here as well.
		/// </summary>
		private readonly Dictionary<Type, List<Type>> types = new Dictionary<Type, List<Type>>();

		/// <summary>
		/// Keyed by exact runtime type, so a subclass does not get its base class's systems.
		/// </summary>
		private readonly Dictionary<Type, List<IObjectSystem>> systems = new Dictionary<Type, List<IObjectSystem>>();

		/// <summary>
		/// Handlers kept in registration order. Registering the same handler twice makes it run
		/// twice.
		/// </summary>
		private readonly Dictionary<string, List<IEvent>> allEvents = new Dictionary<string, List<IEvent>>();

		private readonly List<Component> updates = new List<Component>();

		private readonly List<Component> loaders = new List<Component>();

		public EventSystem()
		{
			this.Add(typeof(EventSystem).Assembly);
		}

		/// <summary>
		/// Learns an assembly's attributed types and its [ObjectSystem] classes; the model's own
		/// assembly is learnt on creation.
		/// </summary>
		public void Add(Assembly assembly)
		{
			foreach (Type type in assembly.GetTypes())
			{
				foreach (BaseAttribute attribute in type.GetCustomAttributes<BaseAttribute>(false))
				{
					// Keyed by the attribute's own type, so a [Config] type is found under
					// typeof(ConfigAttribute) and not under BaseAttribute.
					GetOrAdd(this.types, attribute.GetType()).Add(type);
				}
				if (type.IsDefined(typeof(ObjectSystemAttribute), false))
				{
					// The system class needs a public parameterless constructor, or Activator
					// throws.
					IObjectSystem objectSystem = (IObjectSystem)Activator.CreateInstance(type);
					GetOrAdd(this.systems, objectSystem.Type()).Add(objectSystem);
				}
			}
		}

		private static List<V> GetOrAdd<K, V>(Dictionary<K, List<V>> dictionary, K key)
		{
			List<V> list;
			if (!dictionary.TryGetValue(key, out list))
			{
				list = new List<V>();
				dictionary.Add(key, list);
			}
			return list;
		}

		public List<Type> GetTypes(Type attributeType)
		{
			List<Type> list;
			if (!this.types.TryGetValue(attributeType, out list))
			{
				// An unknown attribute yields a fresh empty list that is not stored, so callers
				// can loop without a null check.
				return new List<Type>();
			}
			return list;
		}

		private List<IObjectSystem> GetSystems(Component component)
		{
			List<IObjectSystem> list;
			if (!this.systems.TryGetValue(component.GetType(), out list))
			{
				return new List<IObjectSystem>();
			}
			return list;
		}

		/// <summary>
		/// A new component joins the Update and Load lists when its type has such a system.
		/// </summary>
		public void Add(Component component)
		{
			List<IObjectSystem> list = this.GetSystems(component);
			// A component joins each list at most once however many Update systems its type has.
			// Run then calls all of those systems.
			if (list.Exists(s => s is IUpdate))
			{
				this.updates.Add(component);
			}
			if (list.Exists(s => s is ILoad))
			{
				this.loaders.Add(component);
			}
		}

		public void Awake(Component component)
		{
			foreach (IObjectSystem objectSystem in this.GetSystems(component))
			{
				(objectSystem as IAwake)?.Run(component);
			}
		}

		public void Awake<A>(Component component, A a)
		{
			// The cast matches only the exact generic argument, since IAwake<A> is not variant. A
			// system for IAwake<GameObject> does not run when A is inferred as object.
			foreach (IObjectSystem objectSystem in this.GetSystems(component))
			{
				(objectSystem as IAwake<A>)?.Run(component, a);
			}
		}

		public void Awake<A, B>(Component component, A a, B b)
		{
			foreach (IObjectSystem objectSystem in this.GetSystems(component))
			{
				(objectSystem as IAwake<A, B>)?.Run(component, a, b);
			}
		}

		/// <summary>
		/// Runs once a frame. Disposed components drop out; an exception in one is logged and the
		/// rest still run.
		/// </summary>
		public void Update()
		{
			this.Run<IUpdate>(this.updates, (s, c) => s.Run(c));
		}

		public void Load()
		{
			this.Run<ILoad>(this.loaders, (s, c) => s.Run(c));
		}

		private void Run<S>(List<Component> components, Action<S, Component> run) where S : class
		{
			// Disposed components are pruned before the pass and checked again inside it, because
			// an earlier system may dispose a later component.
			components.RemoveAll(c => c.IsDisposed);
			// Iterates over a copy, so components created during the pass join the list without
			// breaking the loop and first run on the next pass.
			foreach (Component component in components.ToArray())
			{
				if (component.IsDisposed)
				{
					continue;
				}
				foreach (IObjectSystem objectSystem in this.GetSystems(component))
				{
					try
					{
						if (objectSystem is S s)
						{
							run(s, component);
						}
					}
					catch (Exception e)
					{
						// Errors are caught per system, so a failing system stops neither the
						// component's other systems nor the rest of the pass.
						Log.Error(e);
					}
				}
			}
		}

		public void RegisterEvent(string eventId, IEvent e)
		{
			GetOrAdd(this.allEvents, eventId).Add(e);
		}

		public void Run(string type, params object[] args)
		{
			List<IEvent> iEvents;
			if (!this.allEvents.TryGetValue(type, out iEvents))
			{
				// Running an event that has no registered handlers does nothing.
				return;
			}
			foreach (IEvent iEvent in iEvents)
			{
				try
				{
					iEvent.Handle(args);
				}
				catch (Exception e)
				{
					// One throwing handler is logged, and the handlers after it still run.
					Log.Error(e);
				}
			}
		}
	}
}
