/*
 * Name-to-object table on a GameObject. Get scans the list in order and returns the first entry
 * with that key cast to T. It returns null when the key is absent or the object is not a T.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 编辑器里填好的名字和物体的对应表
	/// </summary>
	public class ReferenceCollector : MonoBehaviour
	{
		public List<ReferenceCollectorData> data = new List<ReferenceCollectorData>();

		public T Get<T>(string key) where T : class
		{
			foreach (ReferenceCollectorData item in this.data)
			{
				if (item.key == key)
				{
					return item.gameObject as T;
				}
			}
			return null;
		}
	}
}
