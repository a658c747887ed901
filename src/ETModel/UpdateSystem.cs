/*
 * Run casts its object to T and hands it to the subclass's Update; Type() returns T.
 */
using System;

namespace ETModel
{
	public abstract class UpdateSystem<T> : IUpdate
	{
		public Type Type()
		{
			return typeof(T);
		}

		public void Run(object o)
		{
			this.Update((T)o);
		}

		public abstract void Update(T self);
	}
}
