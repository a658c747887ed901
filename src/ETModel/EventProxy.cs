using System;
using System.Collections.Generic;

namespace ETModel
{
	/// <summary>
	/// Lets hot-fix code register an event: the arguments are handed on as a list.
	/// </summary>
	public class EventProxy : IEvent
	{
		public Action<List<object>> action;

		public EventProxy(Action<List<object>> action)
		{
			this.action = action;
		}

		public void Handle(object[] args)
		{
			this.action.Invoke(new List<object>(args));
		}
	}
}
