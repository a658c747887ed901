/*
 * One key and object pair in a ReferenceCollector. The object can be any Unity object, not only a
 * GameObject.
 */
using System;

namespace ETModel
{
	[Serializable]
	public class ReferenceCollectorData
	{
		public string key;
		public UnityEngine.Object gameObject;
	}
}
