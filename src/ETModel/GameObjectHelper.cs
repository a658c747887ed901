/*
 * Looks up a named asset in a GameObject's ReferenceCollector, returning null for a missing key or
 * a wrong type.
 */
using UnityEngine;

namespace ETModel
{
	public static class GameObjectHelper
	{
		public static T Get<T>(this GameObject gameObject, string key) where T : class
		{
			return gameObject.GetComponent<ReferenceCollector>().Get<T>(key);
		}
	}
}
