/*
 * Routes numeric value changes to watcher classes. Load scans every type the event system reports
 * as carrying NumericWatcherAttribute, creates an instance per attribute on it, and groups the
 * instances by numeric type. Run then calls each watcher registered for a type with the entity id
 * and the new value. Awake just calls Load, and the load system calls it again on reload, which
 * replaces the whole table.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
	// 所以的数值改变会抛到这里来统一监控处理
	public class NumericWatcherAttribute : BaseAttribute
	{
		public NumericType NumericType { get; private set; }

		public NumericWatcherAttribute(NumericType type)
		{
			this.NumericType = type;
		}
	}
	
	[ObjectSystem]
	public class NumericWatcherComponentAwakeSystem : AwakeSystem<NumericWatcherComponent>
	{
		public override void Awake(NumericWatcherComponent self)
		{
			self.Awake();
		}
	}

	[ObjectSystem]
	public class NumericWatcherComponentLoadSystem : LoadSystem<NumericWatcherComponent>
	{
		public override void Load(NumericWatcherComponent self)
		{
			self.Load();
		}
	}

	/// <summary>
	/// 管理数值更新通知
	/// </summary>
	public class NumericWatcherComponent: Component
	{
		private Dictionary<NumericType, List<INumericWatcher>> allWatchers;

		public void Awake()
		{
			this.Load();
		}

		public void Load()
		{
			// Rebuilt from scratch, so a reload drops the old instances instead of adding
			// duplicates beside them.
			this.allWatchers = new Dictionary<NumericType, List<INumericWatcher>>();

			List<Type> types = Game.EventSystem.GetTypes(typeof(NumericWatcherAttribute));

			foreach (Type type in types)
			{
				object[] attrs = type.GetCustomAttributes(typeof(NumericWatcherAttribute), false);

				foreach (object attr in attrs)
				{
					NumericWatcherAttribute numericWatcherAttribute = (NumericWatcherAttribute)attr;
					// The cast throws if the type does not implement INumericWatcher, and
					// CreateInstance needs a public parameterless constructor. A type carrying the
					// attribute more than once gets one instance per attribute.
					INumericWatcher obj = (INumericWatcher)Activator.CreateInstance(type);
					if (!this.allWatchers.ContainsKey(numericWatcherAttribute.NumericType))
					{
						this.allWatchers.Add(numericWatcherAttribute.NumericType, new List<INumericWatcher>());
					}
					this.allWatchers[numericWatcherAttribute.NumericType].Add(obj);
				}
			}
		}

		/// <summary>
		/// 数值类型改变最终会抛送到这里，每个监听这个数值类型的watcher都会走到这里
		/// </summary>
		public void Run(NumericType numericType, long id, int value)
		{
			List<INumericWatcher> list;
			// Numeric types with no registered watcher are ignored.
			if (!this.allWatchers.TryGetValue(numericType, out list))
			{
				return;
			}
			foreach (INumericWatcher numericWatcher in list)
			{
				numericWatcher.Run(id, value);
			}
		}
	}
}
