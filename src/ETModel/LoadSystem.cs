/*
 * Base for Load systems: Run casts the component to T and calls Load.
 */
using System;

namespace ETModel
{
	public abstract class LoadSystem<T> : ILoad
	{
		public Type Type()
		{
			return typeof(T);
		}

		public void Run(object o)
		{
			this.Load((T)o);
		}

		public abstract void Load(T self);
	}
}
